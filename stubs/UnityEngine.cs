// A stand-in for the Unity engine, which is not on these machines: only the members that src/ uses.
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour {}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUITexture {
		public bool enabled = true;
		public Color color;
		public Rect pixelInset;
	}

	public class Renderer {
		public bool enabled = true;
	}

	public class GameObject {
		public Renderer renderer = new Renderer();
	}

	public enum KeyCode { S, Space }

	public static class Time {
		public static float deltaTime;
	}

	public static class Input {
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();

		public static void SetHeldKeys(IEnumerable<KeyCode> keys) {
			heldBefore = held;
			held = new HashSet<KeyCode>(keys);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }
	}

	public static class Application {
		/// <summary>
		/// A writable field here, while Unity's loadedLevelName is read-only and set by the engine;
		/// this LoadLevel only records the name.
		/// </summary>
		public static string loadedLevelName;
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}
}
