// Pomoc testów: poziom przykładu wczytany od nowa i dotknięcie obiektu w jego punkcie ekranu.
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share static fields and PlayerPrefs, so parallel runs are disabled.
/// </summary>
static class Gra
{
	// Świeży poziom na danym etapie z danym EXP; reszta ustawień od zera.
	public static void Wczytaj(int poziom, int punkty = 0)
	{
		// Clears the blood, upgrade and other settings left by earlier tests. The static flags
		// below survive a reload, so they are reset by hand.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("poziom", poziom);
		PlayerPrefs.SetInt("punkty", punkty);
		Interfejs.widoczne = false;
		Host.quitCalled = false;
		Gracz.Uruchom();
	}

	public static void Dotknij(string nazwa) => Dotknij(GameObject.Find(nazwa));

	public static void Dotknij(GameObject g)
	{
		Vector2 p = Punkt(g);
		Gracz.Dotknij(p.x, p.y);
	}

	// Punkt ekranu, w którym widać obiekt.
	public static Vector2 Punkt(GameObject g)
	{
		Vector3 p = g.transform.position;
		// GUI elements are placed in viewport units from 0 to 1.
		if (g.GetComponent<GUIElement>()) return new Vector2(p.x * Screen.width, p.y * Screen.height);
		Camera k = Camera.main;
		Vector3 c = k.transform.position;
		// An orthographic camera shows 2 * size * aspect world units across, centred on it. For
		// example, size 5 with aspect 16/9 gives about 17.8.
		return new Vector2(((p.x - c.x) / (2 * k.orthographicSize * k.aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * k.orthographicSize) + 0.5f) * Screen.height);
	}

	// Dwa palce dotykają ekranu w tej samej klatce.
	public static void DwaPalce(Vector2 a, Vector2 b)
	{
		Host.SetInput(new[] { new Touch { position = a, phase = TouchPhase.Began }, new Touch { position = b, phase = TouchPhase.Began } });
		Gracz.Klatki(2);
	}

	// Ile obiektów sceny nosi tę nazwę.
	public static int Ile(string nazwa) => System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == nazwa).Length;

	// Przeciągnięcie kamery nad obiekt pola (przy czasie 0,5).
	public static void Przewin(GameObject g) => Gracz.Przeciagnij((Camera.main.transform.position.x - g.transform.position.x) / 0.03f);

	// Pierwsza jednostka strony, na którą czeka się najwyżej dany czas.
	public static AI Jednostka(bool wrogi, float sekundy = 40)
	{
		// Only liczba 0 to 6 counts as a unit. Other values are buildings.
		for (float t = 0; t < sekundy; t += Gracz.Klatka, Gracz.Klatki(1))
			foreach (GameObject g in GameObject.FindGameObjectsWithTag(wrogi ? "Wrog" : "Player"))
				if (g.GetComponent<AI>() && g.GetComponent<AI>().liczba >= 0 && g.GetComponent<AI>().liczba <= 6) return g.GetComponent<AI>();
		return null;
	}

	public static Panel Panel => GameObject.Find("Panel").GetComponent<Panel>();

	// Budowa jak gracz: młotek, ikona budynku, miejsce na polu.
	public static void Zbuduj(string ikona, float x, float y)
	{
		// The hammer is tapped only when the panel is closed, since a second tap closes it.
		if (!GameObject.Find("Ikony(Clone)")) Dotknij("Mlotek");
		Dotknij("Ikony(Clone)/" + ikona);
		Gracz.Dotknij(x, y);
	}

	public static string Tekst(string nazwa) => GameObject.Find(nazwa).guiText.text;
}
