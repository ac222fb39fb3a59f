using UnityEngine;
using System.Collections;

[System.Serializable]
public class machine : MonoBehaviour {

	public static int credits, tapjoycredits, bet, lines, totalbet, totalwin, lifewinsCredits;
	public static int gamblego, gamblepick, gamblecolor, gamblesuit;
	public static float lightrange = 1;
	public static bool showAds = true, soundfx = true, displaylines, displaywinninglines, isSpinning;
	public static Vector3 maincamV = new Vector3(0, 0, -10), camscreenV = new Vector3(0, 0, 10);
	/// <summary>
	/// Symbol on each reel (first index) and row (second) after the last spin.
	/// </summary>
	public static int[,] window = new int[5, 3];
	public static string prompt = "";
	/// <summary>
	/// Row on each reel of the 25 paylines, in the order lines are added.
	/// </summary>
	static string[] paylines = {"11111", "00000", "22222", "01210", "21012", "00100", "22122", "12221", "10001", "12121", "10101", "01110", "21112", "01010", "21212", "11011", "11211", "00200", "22022", "02220", "20002", "02020", "20202", "10201", "12021"};
	/// <summary>
	/// Pay per bet for a run of 3, 4 or 5 of each symbol.
	/// </summary>
	static int[,] paytable = {{5, 10, 50}, {5, 15, 75}, {10, 20, 100}, {10, 30, 150}, {20, 50, 250}, {50, 200, 1000}};
	public JackPot jackpot;

	void Start () {
		// loadint throws on a missing key, so a new player starts with 500.
		credits = PlayerPrefs.HasKey("8251") ? EncryptPP.loadint("8251", "2462") : 500;
		bet = 1;
		lines = 1;
		totalbet = bet * lines;
		totalwin = 0;
		gamblego = 0;
		isSpinning = false;
		turnreels();
	}

	void changebet (int change) {
		bet += change;
		if (bet < 1) bet = 1;
		totalbet = bet * lines;
	}

	void changelines (int change) {
		lines += change;
		if (lines < 1) lines = 1;
		if (lines > 25) lines = 25;
		totalbet = bet * lines;
	}

	void maxlines () {
		changelines(25);
	}

	void SpinSet () {
		if (isSpinning || (credits+tapjoycredits) < totalbet) return;
		// Credits pay first, tapjoy credits the rest.
		var fromcredits = System.Math.Min(totalbet, credits);
		credits -= fromcredits;
		tapjoycredits -= totalbet - fromcredits;
		gamblego = 0;
		totalwin = 0;
		displaywinninglines = false;
		Adverts.spin++;
		Adverts.idletime = 0;
		isSpinning = true;
		StartCoroutine(reelstop());
	}

	IEnumerator reelstop () {
		yield return new WaitForSeconds(1.5f);
		turnreels();
		totalwin = windowwin();
		if (totalwin > 0) {
			credits += totalwin;
			lifewinsCredits += totalwin;
			gamblego = 1;
			displaywinninglines = true;
			StartCoroutine(jackpot.CoinsGo(totalwin));
		} else Adverts.loss++;
		isSpinning = false;
		EncryptPP.saveint("8251", "2462", credits);
	}

	void turnreels () {
		for (var reel = 0; reel < 5; reel++) for (var row = 0; row < 3; row++) window[reel, row] = Random.Range(0, paytable.GetLength(0));
	}

	/// <summary>
	/// What the window pays on the active lines: a run of 3 or more like symbols from the left reel.
	/// </summary>
	public static int windowwin () {
		var win = 0;
		for (var line = 0; line < lines; line++) {
			var symbol = window[0, paylines[line][0] - '0'];
			var run = 1;
			while (run < 5 && window[run, paylines[line][run] - '0'] == symbol) run++;
			if (run >= 3) win += bet * paytable[symbol, run - 3];
		}
		return win;
	}

	void promptcredits () {
		prompt = "Not enough credits for a total bet of " + totalbet;
	}

	void CardFlip () {
		// The card sets gamblepick only after sending this, so it is turned next frame.
		StartCoroutine(turncard());
	}

	IEnumerator turncard () {
		yield return null;
		if (gamblego != 3) yield break;
		// Suits 2 clubs, 3 spades (colour 1, black), 5 hearts, 6 diamonds (colour 4, red).
		gamblesuit = new int[] {2, 3, 5, 6}[Random.Range(0, 4)];
		gamblecolor = gamblesuit < 4 ? 1 : 4;
		if (gamblepick == gamblesuit) totalwin *= 4;
		else if (gamblepick == gamblecolor) totalwin *= 2;
		else {
			totalwin = 0;
			gamblego = 0;
			CameraS.camP = maincamV;
			yield break;
		}
		gamblego = 2;
	}
}
