using UnityEngine;

[System.Serializable]
public class LineMinus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RenderSettings.haloStrength = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// One line is the floor; the light goes out there.
		if (machine.lines == 1) if (light.range != 0) light.range = 0;
		if (machine.lines > 1) if (light.range != machine.lightrange) {
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
		}
	}
	
	/// <summary>
	/// Unguarded; the receiver of changelines must stop going below one line.
	/// </summary>
	public void Selected () {
		GameObject.FindWithTag("Player").SendMessage("changelines", -1);
	}
}
