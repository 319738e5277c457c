// Część silnika, którą gra przykład: klatki po 0,02 s i dotknięcia gracza.
using UnityEngine;

public static class Gracz
{
	public const float Klatka = 0.02f; // 50 klatek na sekundę, jak Kamera.targetFrameRate

	// Wczytanie poziomu 0, który buduje Plansza, i pierwsza klatka sceny.
	public static void Uruchom()
	{
		Host.levelLoader = Plansza.Zbuduj;
		Application.LoadLevel(0);
		Klatki(2);
	}

	public static void Klatki(int ilosc)
	{
		for (int i = 0; i < ilosc && !Host.quitCalled; i++) Host.Frame(Klatka);
	}

	public static void Czekaj(float sekundy) => Klatki((int)System.Math.Round(sekundy / Klatka));

	// Palec dotyka ekranu na jedną klatkę, potem jest podniesiony.
	public static void Dotknij(float x, float y)
	{
		Host.SetInput(new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } });
		Klatki(2);
	}

	// Jeden palec przesuwa się o dx pikseli w poprzek ekranu przez kilka klatek.
	public static void Przeciagnij(float dx)
	{
		Vector2 p = new Vector2(640, 360), krok = new Vector2(dx / 10, 0);
		Host.SetInput(new[] { new Touch { position = p, phase = TouchPhase.Began } });
		Klatki(1);
		for (int i = 0; i < 10; i++)
		{
			p = p + krok;
			Host.SetInput(new[] { new Touch { position = p, deltaPosition = krok, deltaTime = Klatka, phase = TouchPhase.Moved } });
			Klatki(1);
		}
		Host.SetInput(new[] { new Touch { position = p, phase = TouchPhase.Ended } });
		Klatki(2);
	}

	public static void Escape()
	{
		Host.SetInput(new Touch[0], KeyCode.Escape);
		Klatki(2);
	}
}
