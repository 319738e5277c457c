// Plain stand-in of the Unity engine (not the engine): time, input, saved settings, the application and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Touch[] dotyki = new Touch[0];
		internal static KeyCode[] klawisze = new KeyCode[0];
		public static int touchCount => dotyki.Length;
		public static Touch[] touches => (Touch[])dotyki.Clone();
		public static Touch GetTouch(int index) => dotyki[index];
		public static bool GetKeyDown(KeyCode key) => Array.IndexOf(klawisze, key) >= 0;
	}

	// Wartości trzymane w pliku między uruchomieniami; brakujący klucz daje 0.
	public static class PlayerPrefs
	{
		const string Plik = "PlayerPrefs.txt";
		static Dictionary<string, string> wartosci;

		static Dictionary<string, string> Wartosci()
		{
			if (wartosci != null) return wartosci;
			wartosci = new Dictionary<string, string>();
			if (File.Exists(Plik))
				foreach (string linia in File.ReadAllLines(Plik))
				{
					int tab = linia.IndexOf('\t');
					if (tab > 0) wartosci[linia.Substring(0, tab)] = linia.Substring(tab + 1);
				}
			return wartosci;
		}

		/// <summary>
		/// Each SetInt, SetFloat and DeleteAll in this stub rewrites the whole file at once, unlike
		/// Unity, which keeps changes in memory until PlayerPrefs.Save or quitting.
		/// </summary>
		static void Zapisz(string key, string value)
		{
			if (key != null) Wartosci()[key] = value;
			var linie = new List<string>();
			foreach (var para in Wartosci()) linie.Add(para.Key + "\t" + para.Value);
			File.WriteAllLines(Plik, linie);
		}

		public static int GetInt(string key) => Wartosci().TryGetValue(key, out string s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
		public static float GetFloat(string key) => Wartosci().TryGetValue(key, out string s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
		public static void SetInt(string key, int value) => Zapisz(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Zapisz(key, value.ToString("R", CultureInfo.InvariantCulture));
		public static void DeleteAll() { Wartosci().Clear(); Zapisz(null, null); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// This stub only sets a flag and does not end the program, unlike Unity's player, where
		/// Quit closes the application.
		/// </summary>
		public static void Quit() => Host.quitCalled = true;
		public static void LoadLevel(int index) => Host.doWczytania = index;
	}

	public class WaitForSeconds
	{
		internal readonly float sekundy;
		public WaitForSeconds(float seconds) { sekundy = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour wlasciciel;
		internal IEnumerator przebieg;
		internal int klatka;
		internal double budzik;

		// Biegnie do następnego yield; false, gdy się skończyła.
		internal bool Dalej()
		{
			try
			{
				if (!przebieg.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			klatka = Host.klatka + 1;
			budzik = Host.czasGry + ((przebieg.Current as WaitForSeconds)?.sekundy ?? 0) - 1e-6;
			return true;
		}
	}
}
