using UnityEngine;

[System.Serializable]
public class BetAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RenderSettings.haloStrength = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Lights only if raising the bet by one still fits within combined credits.
		if (((machine.bet+1) * machine.lines) > (machine.credits+machine.tapjoycredits)) if (light.range != 0) light.range = 0;
		if (((machine.bet+1) * machine.lines) <= (machine.credits+machine.tapjoycredits)) if (light.range != machine.lightrange) {
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
		}
	}
	
	public void Selected () {
		// A bet that uses every remaining credit is allowed.
		if (((machine.bet+1) * machine.lines) <= (machine.credits+machine.tapjoycredits)) GameObject.FindWithTag("Player").SendMessage("changebet", 1);
	}
}
