using UnityEngine;

[System.Serializable]
public class BetMinus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RenderSettings.haloStrength = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Bet 1 is the floor, so the light goes out there.
		if (machine.bet <= 1) if (light.range != 0) light.range = 0;
		if (machine.bet > 1) if (light.range != 1) {
			light.range = 1;
			RenderSettings.haloStrength = 0.5f;
		}
	}
	
	/// <summary>
	/// Unguarded; the receiver of changebet must enforce the minimum.
	/// </summary>
	public void Selected () {
		GameObject.FindWithTag("Player").SendMessage("changebet", -1);
	}
}
