using UnityEngine;

[System.Serializable]
public class LineMax : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RenderSettings.haloStrength = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Lit only if 25 lines at the current bet are affordable; equality counts as affordable.
		if (machine.lines == 25 || machine.bet * 25 > (machine.credits+machine.tapjoycredits)) if (light.range != 0) light.range = 0;
		if (machine.lines < 25 && machine.bet * 25 <= (machine.credits+machine.tapjoycredits)) if (light.range != machine.lightrange) {
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
		}
	}
	
	public void Selected () {
		// Same test as the lit state, so the button acts only when lit.
		if (machine.lines < 25 && machine.bet * 25 <= (machine.credits+machine.tapjoycredits)) GameObject.FindWithTag("Player").SendMessage("maxlines");
	}
	
}
