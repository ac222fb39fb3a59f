/*
 * Spin button, lit only when no spin is running and the credits plus tapjoy credits cover the
 * total bet. Selecting it asks the Player object to spin, or to prompt for credits.
 */
using UnityEngine;

[System.Serializable]
public class Spin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		RenderSettings.haloStrength = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		if (machine.isSpinning || (machine.credits+machine.tapjoycredits) < machine.totalbet) if (light.range != 0) light.range = 0;
		if ((machine.credits+machine.tapjoycredits) >= machine.totalbet && machine.isSpinning == false) if (light.range != machine.lightrange) {
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
		}
	}
	
	/// <summary>
	/// A press during a spin with enough credits does nothing; only a shortfall reaches
	/// promptcredits.
	/// </summary>
	public void Selected () {
		// Any shortfall prompts for credits.
		if ((machine.credits+machine.tapjoycredits) >= machine.totalbet && machine.isSpinning == false) GameObject.FindWithTag("Player").SendMessage("SpinSet"); else if ((machine.credits+machine.tapjoycredits) < machine.totalbet) GameObject.FindWithTag("Player").SendMessage("promptcredits");
	}
}
