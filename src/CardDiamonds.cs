/*
 * A card choice for the gamble round, clickable only once gamblego reaches 2. Choosing it flips
 * the card, stores pick 6 and sets gamblego to 3.
 */
using UnityEngine;

[System.Serializable]
public class CardDiamonds : MonoBehaviour {

	void Update() {
		if (machine.gamblego < 2) if (collider.enabled) collider.enabled = false;
		if (machine.gamblego >= 2) if (!collider.enabled) collider.enabled = true;
	}
	
	public void Selected () {
		if (machine.gamblego >= 2) {
			GameObject.FindWithTag("Player").SendMessage("CardFlip");
			machine.gamblepick = 6;
			machine.gamblego = 3;
		}
	}
	
}
