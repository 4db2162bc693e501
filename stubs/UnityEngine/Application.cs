// Stand-ins for Unity's Application, PlayerPrefs and Resources. The device is Android, the
// game's platform; the language comes from LANG; PlayerPrefs live in memory, and in a file
// when the host opens one; Resources.Load reads Assets/Resources/ in the program's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public enum SystemLanguage { English, Japanese }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }

		public static SystemLanguage systemLanguage
		{
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		public static void OpenURL(string url) { Console.WriteLine("[open] " + url); }
		public static void Quit() { Console.WriteLine("[quit]"); Engine.quit = true; }
		public static void LoadLevel(string name) { Engine.next = name; }
	}

	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store = new Store();
		static string file;

		// For the host: keeps the prefs in this file from now on.
		public static void Open(string path)
		{
			file = path;
			store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
		}

		public static int GetInt(string key, int defaultValue = 0) { return store.ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return store.floats.TryGetValue(key, out var v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return store.strings.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { store.ints[key] = value; Save(); }
		public static void SetFloat(string key, float value) { store.floats[key] = value; Save(); }
		public static void SetString(string key, string value) { store.strings[key] = value; Save(); }
		public static void DeleteAll() { store = new Store(); Save(); }

		static void Save()
		{
			if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(store));
		}
	}

	public static class Resources
	{
		// The file with that path and any extension: a .png gives a Texture2D of its size, a .guiskin a GUISkin.
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", Path.GetDirectoryName(path));
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (found == null) return null;
			if (found.EndsWith(".png"))
			{
				byte[] png = File.ReadAllBytes(found);
				return new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = Path.GetFileName(path) };
			}
			return found.EndsWith(".guiskin") ? new GUISkin { name = Path.GetFileName(path) } : null;
		}

		static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
	}
}
