// Pomoc testów: poziom przykładu wczytany od nowa i dotknięcie obiektu w jego punkcie ekranu.
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Gra
{
	// Świeży poziom na danym etapie z danym EXP; reszta ustawień od zera.
	public static void Wczytaj(int poziom, int punkty = 0)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("poziom", poziom);
		PlayerPrefs.SetInt("punkty", punkty);
		Interfejs.widoczne = false;
		Host.quitCalled = false;
		Gracz.Uruchom();
	}

	public static void Dotknij(string nazwa)
	{
		GameObject g = GameObject.Find(nazwa);
		Vector3 p = g.transform.position;
		if (g.GetComponent<GUIElement>()) Gracz.Dotknij(p.x * Screen.width, p.y * Screen.height);
		else
		{
			Camera k = Camera.main;
			Vector3 c = k.transform.position;
			Gracz.Dotknij(((p.x - c.x) / (2 * k.orthographicSize * k.aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * k.orthographicSize) + 0.5f) * Screen.height);
		}
	}

	// Budowa jak gracz: młotek, ikona budynku, miejsce na polu.
	public static void Zbuduj(string ikona, float x, float y)
	{
		Dotknij("Mlotek");
		Dotknij("Ikony(Clone)/" + ikona);
		Gracz.Dotknij(x, y);
	}

	public static string Tekst(string nazwa) => GameObject.Find(nazwa).guiText.text;
}
