/*
 * A card choice for the gamble round, clickable only once gamblego reaches 2. Choosing it flips
 * the card, stores pick 1 and sets gamblego to 3.
 */
using UnityEngine;

[System.Serializable]
public class CardBlack : MonoBehaviour {

	void Update() {
		if (machine.gamblego < 2) if (collider.enabled) collider.enabled = false;
		if (machine.gamblego >= 2) if (!collider.enabled) collider.enabled = true;
	}
	
	public void Selected () {
		if (machine.gamblego >= 2) {
			GameObject.FindWithTag("Player").SendMessage("CardFlip");
			machine.gamblepick = 1;
			machine.gamblego = 3;
		}
	}
	
}
