// Replacement for PreviewLabs' PlayerPrefs script: saved settings kept in memory, written by Flush
// to a file in Application.persistentDataPath, and read from it on first use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = null;

		static string FilePath {
			get {
				return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");
			}
		}

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (FilePath)) {
						foreach (string line in File.ReadAllLines (FilePath)) {
							string[] f = line.Split ('\t');
							string text = Uri.UnescapeDataString (f [2]);
							values [Uri.UnescapeDataString (f [1])] = f [0] == "i" ? int.Parse (text) : f [0] == "f" ? float.Parse (text, CultureInfo.InvariantCulture) : f [0] == "b" ? bool.Parse (text) : (object)text;
						}
					}
				}
				return values;
			}
		}

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return Values.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt (string key, int defaultValue)
		{
			return Get (key, defaultValue);
		}

		public static float GetFloat (string key, float defaultValue)
		{
			return Get (key, defaultValue);
		}

		public static bool GetBool (string key, bool defaultValue)
		{
			return Get (key, defaultValue);
		}

		public static string GetString (string key, string defaultValue)
		{
			return Get (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			Values [key] = value;
		}

		public static void SetBool (string key, bool value)
		{
			Values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			Values [key] = value;
		}

		public static void Flush ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> v in Values) {
				string type = v.Value is int ? "i" : v.Value is float ? "f" : v.Value is bool ? "b" : "s";
				lines.Add (type + "\t" + Uri.EscapeDataString (v.Key) + "\t" + Uri.EscapeDataString (Convert.ToString (v.Value, CultureInfo.InvariantCulture)));
			}
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllLines (FilePath, lines);
		}

		public static void DeleteAll ()
		{
			values = new Dictionary<string, object> ();
		}
	}
}
