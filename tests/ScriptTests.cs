/*
 * Runs each src script frame by frame through Host with chosen times and keys and checks images,
 * sleep and level after the steps.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static time, keys and level, run one at a time.
public class ScriptTests {
	[Fact]
	public void FlashText_CountsOnAndOffPhasesSeparately() {
		var flash = new FlashText { image = new GUITexture(), onDuration = 1.0f, offDuration = 0.5f };
		var shown = new List<bool>();
		// Cumulative times are 0.5, 1, 1.25, 1.5, 2, 2.5: the off phase starts at 1 s and lasts
		// its own 0.5 s, so the image is on again at 1.5 and off at 2.5.
		foreach (float seconds in new[] { 0.5f, 0.5f, 0.25f, 0.25f, 0.5f, 0.5f }) {
			Host.Frame(flash, seconds);
			shown.Add(flash.image.enabled);
		}
		Assert.Equal(new[] { true, false, false, true, true, false }, shown);
	}

	[Fact]
	public void PressSpaceToLoadGame_SpaceLoadsGameOrIntroAndOtherKeysNothing() {
		// Reset because the level name is static and kept from other tests.
		Application.loadedLevelName = null;
		var press = new PressSpaceToLoadGame();
		Host.Frame(press, 0.5f, KeyCode.S);
		Assert.Null(Application.loadedLevelName);
		Host.Frame(press, 0.25f, KeyCode.Space);
		Assert.Equal("game", Application.loadedLevelName);
		press.play_intro = true;
		// A frame with no keys releases Space, so the next Space is a new press for GetKeyDown.
		Host.Frame(press, 0.5f);
		Host.Frame(press, 0.25f, KeyCode.Space);
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void SplashFadeList_FadesEachImageInTurnThenLoadsNextScene() {
		Application.loadedLevelName = null;
		FadeTime first = new FadeTime(), second = new FadeTime();
		first.SetTimes(1.0f, 0.5f, 0.5f);
		second.SetTimes(0.25f, 0.25f, 0.25f);
		GUITexture[] images = { new GUITexture { color = new Color(1, 1, 1, 1) }, new GUITexture { color = new Color(1, 1, 1, 1) } };
		var splash = new SplashFadeList { fadeList = images, Timer = new[] { first, second }, NextScene = "menu" };
		Host.Call(splash, "Awake");
		var seen = new List<string> { images[0].color.a + "/" + images[1].color.a };
		// Expected: image 0 rises over 1 s, holds 0.5 s, falls over 0.5 s; image 1 takes one 0.25
		// s frame per step; menu loads the frame after.
		foreach (float seconds in new[] { 0.5f, 0.5f, 0.25f, 0.25f, 0.25f, 0.25f, 0.25f, 0.25f, 0.25f, 0.25f }) {
			Host.Frame(splash, seconds);
			seen.Add(images[0].color.a + "/" + images[1].color.a + Application.loadedLevelName);
		}
		Assert.Equal(new[] { "0/0", "0.5/0", "1/0", "1/0", "1/0", "0.5/0", "0/0", "0/1", "0/1", "0/0", "0/0menu" }, seen);
	}

	[Fact]
	public void game_HoldingSFillsMeterUntilWinAndLettingGoStopsIt() {
		var play = new game { meter = new GUITexture(), win = new GUITexture(), sleep = new GameObject(), winTime = 1.0f };
		Host.Call(play, "Start");
		Assert.False(play.win.enabled);
		// Held S totals 1 s across the released frame, and win shows on the frame after that total
		// is reached, not on the frame that reaches it.
		Host.Frame(play, 0.5f, KeyCode.S);
		Assert.True(play.sleep.renderer.enabled);
		Assert.Equal(15.0f, play.meter.pixelInset.height);
		Host.Frame(play, 0.25f);
		Assert.False(play.sleep.renderer.enabled);
		Assert.Equal(15.0f, play.meter.pixelInset.height);
		Host.Frame(play, 0.5f, KeyCode.S);
		Assert.False(play.win.enabled);
		Host.Frame(play, 0.25f);
		Assert.True(play.win.enabled);
	}
}
