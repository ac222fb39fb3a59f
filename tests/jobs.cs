/*
 * Checks the game's rules by tapping the example's scene and reading machine's statics after game
 * time has passed. The constructor runs before every test: a new temporary prefs file, the Android
 * platform, a rebuilt scene and 0.1 s of frames, so each Start has run and machine holds 500
 * credits from the empty file. press taps a name and then plays 0.1 s, which lets coroutines that
 * wait one frame finish.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays a fresh scene, built as the example builds it, on a fresh prefs file.
public class jobs {
	public jobs () {
		PlayerPrefs.file = Path.GetTempFileName();
		Application.platform = RuntimePlatform.Android;
		scene();
		run(0.1f);
	}

	static void press (string name) {
		tap(name);
		run(0.1f);
	}

	[Fact]
	public void bet_changes_by_one_from_one_up_to_what_credits_allow () {
		// Bet 1 cannot go lower; betadd gives 2, so the total bet is 2. With 2 credits a bet of 3
		// is unaffordable, so the bet stays 2.
		press("betminus");
		Assert.Equal(1, machine.bet);
		press("betadd");
		Assert.Equal(2, machine.totalbet);
		machine.credits = 2;
		press("betadd");
		Assert.Equal(2, machine.bet);
	}

	[Fact]
	public void lines_stay_within_one_and_twenty_five () {
		// At bet 1, 25 lines cost 25, so linemax fails at 24 credits and works at 25. Sent
		// straight, changelines clamps 26 to 25 and -5 to 1.
		press("lineminus");
		press("lineadd");
		Assert.Equal(2, machine.lines);
		machine.credits = 24;
		press("linemax");
		Assert.Equal(2, machine.lines);
		machine.credits = 25;
		press("linemax");
		Assert.Equal(25, machine.totalbet);
		player.SendMessage("changelines", 1);
		Assert.Equal(25, machine.lines);
		player.SendMessage("changelines", -30);
		Assert.Equal(1, machine.lines);
	}

	[Fact]
	public void spin_takes_the_bet_and_pays_the_active_lines () {
		press("betadd");
		press("spin");
		Assert.True(machine.isSpinning);
		Assert.Equal(498, machine.credits);
		press("betadd");
		run(1.5f);
		Assert.False(machine.isSpinning);
		Assert.Equal(498 + machine.totalwin, machine.credits);
		Assert.Equal(machine.credits, EncryptPP.loadint("8251", "2462"));
		for (var reel = 0; reel < 5; reel++) for (var row = 0; row < 3; row++) machine.window[reel, row] = reel;
		for (var reel = 0; reel < 4; reel++) machine.window[reel, 1] = 5;
		for (var reel = 0; reel < 3; reel++) machine.window[reel, 0] = 4;
		Assert.Equal(3 * 200, machine.windowwin());
		press("lineadd");
		Assert.Equal(3 * 220, machine.windowwin());
	}

	[Fact]
	public void spin_short_of_credits_prompts_instead () {
		press("lineadd");
		machine.credits = 0;
		press("spin");
		Assert.False(machine.isSpinning);
		Assert.NotEqual("", machine.prompt);
	}

	[Fact]
	public void a_card_pick_doubles_quadruples_or_loses_the_win () {
		press("red");
		Assert.Equal(0, machine.gamblepick);
		// A fixed seed makes the draws repeat; these 12 picks are expected to reach all three
		// outcomes.
		UnityEngine.Random.seed = 1;
		var seen = new System.Collections.Generic.HashSet<int>();
		foreach (var card in new[] {"red", "black", "clubs", "spades", "hearts", "diamonds", "red", "black", "hearts", "spades", "clubs", "diamonds"}) {
			machine.credits = 510;
			machine.totalwin = 10;
			machine.gamblego = 1;
			press("gamble");
			Assert.Equal(500, machine.credits);
			Assert.Equal(machine.camscreenV, CameraS.camP);
			press(card);
			// A suit match pays 10 × 4 and a colour match 10 × 2; otherwise the win is 0 and the
			// gamble closes.
			var win = machine.gamblepick == machine.gamblesuit ? 40 : machine.gamblepick == machine.gamblecolor ? 20 : 0;
			seen.Add(win);
			Assert.Equal(win, machine.totalwin);
			Assert.Equal(win == 0 ? 0 : 2, machine.gamblego);
			Assert.Equal(win == 0 ? machine.maincamV : machine.camscreenV, CameraS.camP);
		}
		Assert.Equal(3, seen.Count);
	}

	[Fact]
	public void cash_out_gives_back_the_held_win_and_saves () {
		machine.credits = 100;
		machine.totalwin = 40;
		machine.gamblego = 2;
		CameraS.camP = machine.camscreenV;
		run(0.1f);
		press("cashout");
		Assert.Equal(140, machine.credits);
		Assert.Equal(0, machine.gamblego);
		Assert.Equal(machine.maincamV, CameraS.camP);
		Assert.Equal(140, EncryptPP.loadint("8251", "2462"));
	}

	[Fact]
	public void saves_load_back_and_a_tampered_copy_wipes_them () {
		EncryptPP.savefloat("a", "b", 2.5f);
		Assert.Equal(2.5f, EncryptPP.loadfloat("a", "b"));
		EncryptPP.saveint("8251", "2462", 777);
		scene();
		run(0.1f);
		Assert.Equal(777, machine.credits);
		// loadint rejects this value under the second key, returns 0 and wipes all prefs, the
		// float key too.
		PlayerPrefs.SetString("2462", "10" + 7780);
		Assert.Equal(0, EncryptPP.loadint("8251", "2462"));
		Assert.False(PlayerPrefs.HasKey("a"));
	}

	[Fact]
	public void coins_sound_for_amount_over_100_seconds_within_half_to_eight () {
		var jackpot = player.GetComponent<JackPot>();
		var sound = player.GetComponent<AudioSource>();
		// For 250 the loop still sounds at 1.9 s and is off by 2.1 s; for 10 it is on at 0.45 s
		// and off by 0.55 s.
		jackpot.StartCoroutine(jackpot.CoinsGo(250));
		run(1.9f);
		Assert.True(sound.isPlaying && sound.loop);
		run(0.2f);
		Assert.False(sound.isPlaying || sound.loop);
		jackpot.StartCoroutine(jackpot.CoinsGo(10));
		run(0.45f);
		Assert.True(sound.isPlaying);
		run(0.1f);
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void camera_eases_to_its_target_without_overshooting () {
		CameraS.camP = machine.camscreenV;
		var last = camera.transform.position.z;
		// Moving from z -10 toward 10, z may not move back or pass 10, and after 60 steps it is
		// within 0.01 of 10.
		for (var frame = 0; frame < 60; frame++) {
			run(0.05f);
			Assert.InRange(camera.transform.position.z, last, machine.camscreenV.z);
			last = camera.transform.position.z;
		}
		Assert.Equal(machine.camscreenV.z, last, 0.01f);
	}

	[Fact]
	public void losses_show_an_ad_and_a_failed_fetch_waits_15_seconds () {
		// At 14 losses the press shows nothing; at 15 the next frames show an ad and reset the
		// count.
		Adverts.loss = 14;
		Adverts.spin = 0;
		Adverts.idletime = 0;
		Menu.debuglog = "";
		press("lineadd");
		Assert.DoesNotContain("Show", Menu.debuglog);
		Adverts.loss = 15;
		run(0.1f);
		Assert.Contains("Show Interstitial", Menu.debuglog);
		Assert.Equal(0, Adverts.loss);
		// After a failed fetch no ad is ready for about 15 s.
		HeyzapAds.listener("fetch_failed", "Slots");
		run(14.8f);
		Assert.False(Adverts.adReady);
		run(0.3f);
		Assert.True(Adverts.adReady);
	}

	[Fact]
	public void line_max_lights_and_line_add_adds_at_exactly_affordable () {
		// The message brings lines to 24; at 25 credits the 25th line is then exactly affordable.
		machine.credits = 25;
		player.SendMessage("changelines", 23);
		run(0.1f);
		Assert.Equal(machine.lightrange, taps["linemax"].GetComponent<Light>().range);
		press("lineadd");
		Assert.Equal(25, machine.lines);
	}
}
