// Przykład: gra w roli silnika. Buduje poziom, czyta polecenia ze standardowego wejścia
// ("X Y" dotknięcie, "drag DX", "esc", "wait S") i po każdym wypisuje teksty ekranu, które się zmieniły.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static readonly Dictionary<GUIText, string> wypisane = new Dictionary<GUIText, string>();

	public static void Main()
	{
		Gracz.Uruchom();
		Wypisz();
		string linia;
		while (!Host.quitCalled && (linia = Console.ReadLine()) != null)
		{
			string[] s = linia.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (s.Length == 0) continue;
			if (s[0] == "esc") Gracz.Escape();
			else if (s[0] == "drag" && s.Length == 2) Gracz.Przeciagnij(Liczba(s[1]));
			else if (s[0] == "wait" && s.Length == 2) Gracz.Czekaj(Liczba(s[1]));
			else if (s.Length == 2) Gracz.Dotknij(Liczba(s[0]), Liczba(s[1]));
			else Console.Error.WriteLine("Nieznane polecenie: " + linia);
			Wypisz();
		}
	}

	static float Liczba(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Wypisz()
	{
		foreach (GUIText t in UnityEngine.Object.FindObjectsOfType<GUIText>())
		{
			if (t.text == (wypisane.TryGetValue(t, out string stary) ? stary : "")) continue;
			wypisane[t] = t.text;
			Console.WriteLine(t.name + ": " + t.text.Replace("\n", " | "));
		}
	}
}
