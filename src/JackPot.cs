/*
 * Loops the coin sound for a time that grows with the payout, then stops it; it runs as a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class JackPot : MonoBehaviour {

	public AudioClip coins;
	
	public IEnumerator CoinsGo ( int amount ) {
		audio.clip = coins;
		audio.loop = true;
		audio.Play();
		// amount/100 is integer division, so 250 gives 2 seconds; the result is then clamped to
		// between 0.5 and 8 seconds.
		float delayamount = amount/100;
		print("coins: "+delayamount);
		if (delayamount < 0.5f) delayamount = 0.5f;
		if (delayamount > 8) delayamount = 8;
		yield return new WaitForSeconds(delayamount);
		audio.Stop();
		audio.loop = false;
	}
}
