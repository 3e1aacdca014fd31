// Stand-in for the Unity engine (not Unity): its values and services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public static Vector2 zero;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			var d = target - current;
			var distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return distance <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Mathf {
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
	}

	// One seeded generator, so that a run with the same seed repeats.
	public static class Random {
		static System.Random generator = new System.Random(0);

		public static int seed { set { generator = new System.Random(value); } }

		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	// Game time: each frame is 1/60 s times timeScale.
	public static class Time {
		public static float deltaTime, time, timeSinceLevelLoad;
		public static float timeScale = 1;
	}

	public enum SystemLanguage { Chinese, English }

	public static class Application {
		public static int targetFrameRate;
		public static string loadedLevelName;

		public static SystemLanguage systemLanguage {
			// The language comes from the LANG environment variable: a value starting with zh
			// gives Chinese, and anything else, or no value, gives English.
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("zh") ? SystemLanguage.Chinese : SystemLanguage.English; }
		}

		// The level loads at the end of the frame.
		public static void LoadLevel(string name) { Engine.nextLevel = name; }

		/// <summary>
		/// Nothing opens here; the address is only printed.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("open " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Engine.Log(message); }
	}

	// Saved in a small file (key=value lines), so that the next launch finds them as on a phone.
	public static class PlayerPrefs {
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}

		public static int GetInt(string key, int defaultValue) {
			int value;
			return Load().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Load()[key] = value;
			// Every SetInt rewrites the whole file at once, whereas Unity writes prefs to disk
			// only on Save or on quit.
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}

		static Dictionary<string, int> Load() {
			if (values == null)
				values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return values;
		}
	}

	public static class Social {
		public static SocialPlatforms.ILocalUser localUser;
	}

	public class HideInInspector : Attribute { }
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		string userName { get; }
	}
}
