// The host's part, which Unity plays in the real game: builds the scene from the game's scripts,
// runs the frames and turns typed commands into taps, then prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Its statics are shared with the tests, which import this class statically to build and drive the
/// same scene.
/// </summary>
public static class example {
	/// <summary>
	/// Each button and card by the name a player types.
	/// </summary>
	public static Dictionary<string, GameObject> taps = new Dictionary<string, GameObject>();
	public static GameObject player, camera;
	/// <summary>
	/// Log text already printed, so show prints only what was appended since.
	/// </summary>
	static string logshown = "";

	/// <summary>
	/// Each part gets a Collider, which tap checks, and replaces any earlier entry of its name in
	/// taps. The script is added last, so its Awake, which AddComponent runs at once, sees the
	/// Light and AudioSource already attached.
	/// </summary>
	static T part<T> (string name, bool lit, bool sound) where T : MonoBehaviour, new() {
		var made = new GameObject(name);
		if (lit) made.AddComponent<Light>();
		made.AddComponent<Collider>();
		if (sound) made.AddComponent<AudioSource>();
		taps[name] = made;
		return made.AddComponent<T>();
	}

	public static void scene () {
		// taps is not cleared here; part overwrites each name as the scene is rebuilt.
		PlayerLoop.Clear();
		player = new GameObject("machine") { tag = "Player" };
		player.AddComponent<AudioSource>();
		var jackpot = player.AddComponent<JackPot>();
		jackpot.coins = new AudioClip();
		player.AddComponent<machine>().jackpot = jackpot;
		camera = new GameObject("camera");
		camera.transform.position = machine.maincamV;
		camera.AddComponent<CameraS>();
		new GameObject("adverts").AddComponent<Adverts>();
		part<BetAdd>("betadd", true, false);
		part<BetMinus>("betminus", true, false);
		part<LineAdd>("lineadd", true, false);
		part<LineMinus>("lineminus", true, false);
		part<LineMax>("linemax", true, false);
		part<Spin>("spin", true, false);
		var gamble = part<Gamble>("gamble", true, true);
		gamble.beep = new AudioClip();
		gamble.MiniGame = new GameObject("minigame");
		part<CardBlack>("black", false, false);
		part<CardRed>("red", false, false);
		part<CardClubs>("clubs", false, false);
		part<CardSpades>("spades", false, false);
		part<CardHearts>("hearts", false, false);
		part<CardDiamonds>("diamonds", false, false);
		part<CashOut>("cashout", false, true).beep = new AudioClip();
	}

	/// <summary>
	/// Frames are 0.05 s each, 20 per second of game time, so run(2) plays 40 frames, past the 1.5
	/// s reel wait.
	/// </summary>
	public static void run (float seconds) {
		for (var frame = 0; frame < seconds * 20; frame++) PlayerLoop.Frame(0.05f);
	}

	/// <summary>
	/// A tap reaches the object only where its collider is enabled.
	/// </summary>
	public static void tap (string name) {
		// SendMessage throws MissingMethodException when no script on the object has Selected.
		if (taps[name].GetComponent<Collider>().enabled) taps[name].SendMessage("Selected");
	}

	static void show () {
		Console.WriteLine("credits " + machine.credits + "  bet " + machine.bet + "  lines " + machine.lines + "  total bet " + machine.totalbet + "  win " + machine.totalwin);
		// Symbols 0 to 5 index the six letters; each printed row runs across the five reels.
		for (var row = 0; row < 3; row++) Console.WriteLine("  " + string.Join(" ", Enumerable.Range(0, 5).Select(reel => "JQKA7$"[machine.window[reel, row]])));
		// Only suit codes 2, 3, 5 and 6 are drawn; 0 prints a dash.
		Console.WriteLine("gamble " + new[] {"closed", "offered", "pick a card", "turning"}[machine.gamblego] + "  card " + new[] {"-", "", "clubs", "spades", "", "hearts", "diamonds"}[machine.gamblesuit]);
		Console.WriteLine("lit: " + string.Join(" ", taps.Where(t => t.Value.GetComponent<Light>() != null && t.Value.GetComponent<Light>().range != 0).Select(t => t.Key)));
		Console.WriteLine("camera " + camera.transform.position + (player.GetComponent<AudioSource>().isPlaying ? "  coins sounding" : ""));
		if (Menu.debuglog != logshown) Console.WriteLine("log:" + Menu.debuglog.Substring(logshown.Length));
		logshown = Menu.debuglog;
		if (machine.prompt != "") Console.WriteLine(machine.prompt);
		machine.prompt = "";
	}

	static void Main () {
		// Set before scene, so it is in place when Awake and Start run.
		Application.platform = RuntimePlatform.Android;
		scene();
		run(2);
		show();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Console.WriteLine("> " + line);
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "wait") run(float.Parse(words[1]));
			else if (words.Length == 1 && taps.ContainsKey(words[0])) tap(words[0]);
			else {
				// Unknown input prints the help and skips both the frames and the screen.
				Console.WriteLine("commands: wait N, quit, " + string.Join(", ", taps.Keys));
				continue;
			}
			// Each accepted command gets 2 s of frames, so a spin it started has stopped and been
			// settled before the screen prints.
			run(2);
			show();
		}
	}
}
