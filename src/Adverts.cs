/*
 * Shows Heyzap interstitial ads on Android and iOS when play counters cross thresholds, but only
 * if machine.showAds is set. Update checks the static loss, spin and idletime counters and, while
 * adReady is true, shows the "Slots" ad and resets the counter that fired. The display listener
 * set up in Awake moves adReady with each ad state event and fetches again after a failed fetch.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Adverts : MonoBehaviour {
	
	public static bool adReady = true;
	
	public static int loss;
	public static int spin;
	public static float idletime;

	void Start() {
		
		if (machine.showAds == true) {
			HeyzapAds.start( HeyzapAds.FLAG_NO_OPTIONS );
		
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				HZInterstitialAd.fetch("Slots");
			}
		}
	}
	
	void Update() {
		
		// The loss limit is 30 minus the line count, capped at 15: with 25 lines an ad comes after
		// 5 losses, with 20 lines after 10, and with 10 lines after 15.
		if (loss >= (25 - machine.lines + 5) || loss >= 15 || spin >= 25 || idletime >= 60)
		if (machine.showAds == true) if (adReady == true) {
			var adname = "null";
			if (loss >= (25 - machine.lines + 5) || loss >= 15) {
				adname = "Slots";
				loss = 0;
				spin = 0;
			}
			if (spin >= 25) {
				adname = "Slots";
				spin = 0;
			}
			if (idletime >= 60) {
				adname = "Slots";
				// Setting idletime to -360 makes the next idle ad wait 420 more seconds, since
				// idletime grows by deltaTime each frame.
				idletime = -360;
			}
			
			if(adname != "null" && Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				HZInterstitialAd.show(adname);
				Menu.debuglog += "Show Interstitial: "+adname;
			}
			if(adname == "null") Menu.debuglog += " Show Interstitial: NOT READY ";
		}
		
		idletime += Time.deltaTime;
	}

	void Awake() {
		// Runs before Start, so the listener is in place before the first fetch is requested.
		HeyzapAds.setDisplayListener((adState, adTag) => {
			StartCoroutine(OnAdDisplay(adState, adTag));
		});
	}

	IEnumerator OnAdDisplay(string adState, string adTag) {

		if (adState == "show") { Menu.debuglog += " AD STATE: show; "; }
		if (adState == "hide") { 
			adReady = true;
			Menu.debuglog += " AD STATE: hide; ";
		}
		if (adState == "click") { 
			adReady = true;
			Menu.debuglog += " AD STATE: clicked; ";
		}
		if (adState == "failed") { 
			adReady = true;
			Menu.debuglog += " AD STATE: failed; ";
		}
		if (adState == "available") { 
			adReady = true;
			Menu.debuglog += " AD STATE: available; ";
		}
		if (adState == "fetch_failed") {
			Menu.debuglog += " AD STATE: fetch failed; ";
			adReady = false;
			// Ads stay blocked for 15 seconds, then the fetch is retried.
			yield return new WaitForSeconds(15);
			HZInterstitialAd.fetch("Slots");
		}
	}
}
