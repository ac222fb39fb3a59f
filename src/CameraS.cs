/*
 * Eases the camera toward the shared target position camP and target rotation camR, which other
 * scripts set to switch views. Start sets camP from machine.maincamV. Each axis is handled on its
 * own: when the current value is above or below the target, it moves a fraction of the remaining
 * gap, so the motion slows as it nears the target.
 */
using UnityEngine;

[System.Serializable]
public class CameraS : MonoBehaviour {

	/// <summary>
	/// Each frame closes deltaTime times this value of the remaining gap.
	/// </summary>
	private int camspeed = 5;
	public static Vector3 camP;
	/// <summary>
	/// Target Euler angles in degrees, compared with transform.eulerAngles, which Unity reports in
	/// the range 0 to 360.
	/// </summary>
	public static Vector3 camR;
	
	void Start () {
		camP = machine.maincamV;
	}
	
	void Update () {
		if (transform.position.x < camP.x) {
			// Example: at 50 fps, deltaTime is 0.02, so the step is 0.1 of the gap; moving from
			// x=0 toward 10 gives 1, then 1.9, closing in step by step.
			var camsx = transform.position.x + (camP.x - transform.position.x)*Time.deltaTime*camspeed;
			// transform.position returns a copy, so one component is changed on a local and the
			// whole vector is assigned back.
			var camvx = transform.position;
			camvx.x = camsx;
			transform.position = camvx;
		}
		if (transform.position.x > camP.x) {
			var camdx = transform.position.x - (transform.position.x - camP.x)*Time.deltaTime*camspeed;
			var camvx2 = transform.position;
			camvx2.x = camdx;
			transform.position = camvx2;
		}
		if (transform.position.y < camP.y) {
			var camsy = transform.position.y + (camP.y - transform.position.y)*Time.deltaTime*camspeed;
			var camvy = transform.position;
			camvy.y = camsy;
			transform.position = camvy;
		}
		if (transform.position.y > camP.y) {
			var camdy = transform.position.y - (transform.position.y - camP.y)*Time.deltaTime*camspeed;
			var camvy2 = transform.position;
			camvy2.y = camdy;
			transform.position = camvy2;
		}
		if (transform.position.z < camP.z) {
			var camsz = transform.position.z + (camP.z - transform.position.z)*Time.deltaTime*camspeed;
			var camvz = transform.position;
			camvz.z = camsz;
			transform.position = camvz;
		}
		if (transform.position.z > camP.z) {
			var camdz = transform.position.z - (transform.position.z - camP.z)*Time.deltaTime*camspeed;
			var camvz2 = transform.position;
			camvz2.z = camdz;
			transform.position = camvz2;
		}
	
		if (transform.eulerAngles.x < camR.x) {
			var camsrx = transform.eulerAngles.x + (camR.x - transform.eulerAngles.x)*Time.deltaTime*camspeed;
			var camvrx = transform.eulerAngles;
			camvrx.x = camsrx;
			transform.eulerAngles = camvrx;
		}
		if (transform.eulerAngles.x > camR.x) {
			var camdrx = transform.eulerAngles.x - (transform.eulerAngles.x - camR.x)*Time.deltaTime*camspeed;
			var camvrx2 = transform.eulerAngles;
			camvrx2.x = camdrx;
			transform.eulerAngles = camvrx2;
		}
		if (transform.eulerAngles.y < camR.y) {
			var camsry = transform.eulerAngles.y + (camR.y - transform.eulerAngles.y)*Time.deltaTime*camspeed;
			var camvry = transform.eulerAngles;
			camvry.y = camsry;
			transform.eulerAngles = camvry;
		}
		if (transform.eulerAngles.y > camR.y) {
			var camdry = transform.eulerAngles.y - (transform.eulerAngles.y - camR.y)*Time.deltaTime*camspeed;
			var camvry2 = transform.eulerAngles;
			camvry2.y = camdry;
			transform.eulerAngles = camvry2;
		}
		if (transform.eulerAngles.z < camR.z) {
			var camsrz = transform.eulerAngles.z + (camR.z - transform.eulerAngles.z)*Time.deltaTime*camspeed;
			var camvrz = transform.eulerAngles;
			camvrz.z = camsrz;
			transform.eulerAngles = camvrz;
		}
		if (transform.eulerAngles.z > camR.z) {
			var camdrz = transform.eulerAngles.z - (transform.eulerAngles.z - camR.z)*Time.deltaTime*camspeed;
			var camvrz2 = transform.eulerAngles;
			camvrz2.z = camdrz;
			transform.eulerAngles = camvrz2;
		}
	}

}
