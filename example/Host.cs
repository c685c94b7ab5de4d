// The start: plays Unity's part for one script of src/, with what its scene would hand it; one frame a
// line of input ("0.5 S": the frame's seconds, then the keys held).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Create fills images and sleep, which State then reads after start-up and again after every
/// frame.
/// </summary>
public static class Host {
	/// <summary>
	/// Name and texture pairs that State reports; left empty for PressSpaceToLoadGame, so its line
	/// shows only the level.
	/// </summary>
	static (string name, GUITexture image)[] images = {};
	static GameObject sleep;

	static MonoBehaviour Create(string name, bool playIntro) {
		GUITexture first = new GUITexture { color = new Color(1, 1, 1, 1) }, second = new GUITexture { color = new Color(1, 1, 1, 1) };
		switch (name) {
		case "FlashText":
			images = new[] { ("image", first) };
			return new FlashText { image = first, onDuration = 1.0f, offDuration = 0.5f };
		case "PressSpaceToLoadGame":
			return new PressSpaceToLoadGame { play_intro = playIntro };
		case "SplashFadeList":
			FadeTime firstTime = new FadeTime(), secondTime = new FadeTime();
			firstTime.SetTimes(1.0f, 1.0f, 1.0f);
			secondTime.SetTimes(0.5f, 0.5f, 0.5f);
			images = new[] { ("fadeList[0]", first), ("fadeList[1]", second) };
			return new SplashFadeList { fadeList = new[] { first, second }, Timer = new[] { firstTime, secondTime }, NextScene = "menu" };
		case "game":
			images = new[] { ("meter", first), ("win", second) };
			sleep = new GameObject();
			return new game { meter = first, win = second, sleep = sleep };
		}
		throw new ArgumentException("no script named " + name);
	}

	public static void Main(string[] args) {
		// Invariant culture so that float.Parse reads "0.5" and State prints alpha with a dot,
		// whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The first argument picks the script; "intro" anywhere among the arguments sets
		// play_intro.
		MonoBehaviour script = Create(args[0], args.Contains("intro"));
		Call(script, "Awake");
		Call(script, "Start");
		Console.WriteLine(State());
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// For "0.5 S x", deltaTime becomes 0.5 and only S is held, since x is not a KeyCode
			// name; blank lines are skipped.
			Frame(script, float.Parse(words[0]), words.Skip(1).Where(key => Enum.IsDefined(typeof(KeyCode), key)).Select(Enum.Parse<KeyCode>).ToArray());
			Console.WriteLine(State());
		}
	}

	public static void Call(MonoBehaviour script, string method) {
		// Finds only non-public instance methods; when the script has no such method, the ?. skips
		// the call.
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
	}

	public static void Frame(MonoBehaviour script, float seconds, params KeyCode[] keys) {
		// Time and keys are set before Update so the script reads this frame's values.
		Time.deltaTime = seconds;
		Input.SetHeldKeys(keys);
		Call(script, "Update");
	}

	static string State() {
		// Gives lines such as "image on alpha 1 height 0 | level -", with "-" until a level is
		// loaded.
		var parts = images.Select(shown => $"{shown.name} {(shown.image.enabled ? "on" : "off")} alpha {shown.image.color.a} height {shown.image.pixelInset.height}").ToList();
		if (sleep != null) parts.Add("sleep " + (sleep.renderer.enabled ? "shows" : "hidden"));
		parts.Add("level " + (Application.loadedLevelName ?? "-"));
		return string.Join(" | ", parts);
	}
}
