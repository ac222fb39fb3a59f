using UnityEngine;

[System.Serializable]
public class LineAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RenderSettings.haloStrength = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// 25 is the line cap, so the light goes out there.
		if (machine.lines >= 25) if (light.range != 0) light.range = 0;
		if (machine.lines < 25) if (light.range != 1) {
			light.range = 1;
			RenderSettings.haloStrength = 0.5f;
		}
	}
	
	public void Selected () {
		// Adding a line must keep the total bet within combined credits.
		if (machine.lines < 25 && (machine.bet * (machine.lines + 1)) <= (machine.credits+machine.tapjoycredits)) GameObject.FindWithTag("Player").SendMessage("changelines", 1);
	}
	
}
