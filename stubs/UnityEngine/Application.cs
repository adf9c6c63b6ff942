// Stand-in for Unity's application, log, random numbers and saved preferences.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		// The level asked for this frame; the host loads it at the frame's end.
		public static string levelToLoad;

		public static void LoadLevel(string name)
		{
			System.Console.WriteLine("LoadLevel " + name);
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			System.Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	// Kept in memory, read on first use from PlayerPrefs.txt in the working folder (key=value
	// lines) and written there by Save.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						int eq = line.IndexOf('=');
						if (eq > 0)
							values[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			string s;
			int v;
			return Values().TryGetValue(key, out s) && int.TryParse(s, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value.ToString();
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			string s;
			return Values().TryGetValue(key, out s) ? s : "";
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value;
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, string>();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values())
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
