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
			else if (s[0] == "drag" && s.Length == 2 && Liczba(s[1], out float dx)) Gracz.Przeciagnij(dx);
			else if (s[0] == "wait" && s.Length == 2 && Liczba(s[1], out float sekundy)) Gracz.Czekaj(sekundy);
			else if (s.Length == 2 && Liczba(s[0], out float x) && Liczba(s[1], out float y)) Gracz.Dotknij(x, y);
			else Console.Error.WriteLine("Nieznane polecenie: " + linia);
			Wypisz();
		}
	}

	static bool Liczba(string s, out float f) => float.TryParse(s, CultureInfo.InvariantCulture, out f);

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
