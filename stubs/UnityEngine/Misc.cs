// Stand-in for Unity's small services: Time, Screen, Application, Resources, Debug, Random, PlayerPrefs, yields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen {
		public static int width { get; set; } = 640;
		public static int height { get; set; } = 960;
	}

	public static class Application {
		public static string dataPath { get; set; } = Directory.GetCurrentDirectory();
		public static void Quit() => Engine.bQuit = true;
	}

	public static class Resources {
		internal static Dictionary<string, List<Object>> paths = new Dictionary<string, List<Object>>();
		public static Object[] LoadAll(string path) => paths.TryGetValue(path, out List<Object> l) ? l.ToArray() : new Object[0];
	}

	public static class Debug {
		public static void Log(object message) => Console.Out.WriteLine(message);
		/// <summary>
		/// Errors go to standard output like plain logs, whereas Unity marks them as errors in its
		/// log.
		/// </summary>
		public static void LogError(object message) => Console.Out.WriteLine(message);
	}

	public static class Random {
		static System.Random rnd = new System.Random(0);
		static int nSeed;
		public static int seed { get => nSeed; set { nSeed = value; rnd = new System.Random(value); } }
		public static int Range(int min, int max) => max <= min ? min : rnd.Next(min, max);
		// Both ends included, as in Unity.
		public static float Range(float min, float max) => min + (float)rnd.Next(int.MaxValue) / (int.MaxValue - 1) * (max - min);
	}

	public static class PlayerPrefs {
		static Dictionary<string, JsonElement> prefs = new Dictionary<string, JsonElement>();
		static string szFile;

		internal static void Use(string szPath) {
			szFile = szPath;
			prefs = szPath != null && File.Exists(szPath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(szPath)) : new Dictionary<string, JsonElement>();
		}

		/// <summary>
		/// When a file is in use, every Set rewrites the whole file at once, whereas Unity writes
		/// on PlayerPrefs.Save or at quit. With no file, values stay in memory only.
		/// </summary>
		static void Set(string key, object value) {
			prefs[key] = JsonSerializer.SerializeToElement(value);
			if (szFile != null) File.WriteAllText(szFile, JsonSerializer.Serialize(prefs));
		}

		public static int GetInt(string key, int defaultValue = 0) =>
			prefs.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetInt32() : defaultValue;
		public static string GetString(string key, string defaultValue = "") =>
			prefs.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal float fSeconds;
		public WaitForSeconds(float seconds) { fSeconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction {
		internal IEnumerator e;
		internal MonoBehaviour owner;
		internal bool bDone;
		internal int nFrame;
		internal float fWake;
	}
}
