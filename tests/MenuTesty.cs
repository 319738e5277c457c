using UnityEngine;
using Xunit;

// Menu, informacje, opcje, ulepszenia, samouczek, kamera i szybkość gry z poziomu przykładu.
public class MenuTesty
{
	static void Graj(int poziom = 1)
	{
		Gra.Wczytaj(poziom);
		Gra.Dotknij("Menu(Clone)/Graj");
	}

	[Fact]
	public void GrajPrzywracaPanelIPuszczaCzasAEscapeWracaDoMenu()
	{
		Gra.Wczytaj(1);
		// Statystyki waits at y 10, off-screen, while the menu is open.
		Assert.Equal(10, GameObject.Find("Statystyki").transform.position.y);
		Gra.Dotknij("Menu(Clone)/Graj");
		Assert.Null(GameObject.Find("Menu(Clone)"));
		Assert.Equal(0, GameObject.Find("Statystyki").transform.position.y);
		// Play runs at time scale 0.5, and the menu pauses it at 0.
		Assert.Equal(0.5f, Time.timeScale);
		// Escape toggles the menu both ways.
		Gracz.Escape();
		Assert.NotNull(GameObject.Find("Menu(Clone)"));
		Assert.Equal(0, Time.timeScale);
		Gracz.Escape();
		Assert.Null(GameObject.Find("Menu(Clone)"));
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void EkranyMenuOtwierajaSieIWracajaAWyjscieKonczyGre()
	{
		Gra.Wczytaj(1);
		foreach (string[] e in new[] { new[] { "Info", "Informacje(Clone)" }, new[] { "Opcje", "Opcje(Clone)" }, new[] { "Ulepsz", "Ulepszenia(Clone)" } })
		{
			Gra.Dotknij("Menu(Clone)/" + e[0]);
			Assert.Null(GameObject.Find("Menu(Clone)"));
			Assert.NotNull(GameObject.Find(e[1]));
			Gra.Dotknij(e[1] + "/Powrot");
			Assert.Null(GameObject.Find(e[1]));
			Assert.NotNull(GameObject.Find("Menu(Clone)"));
		}
		Gra.Dotknij("Menu(Clone)/Wyjdz");
		Assert.True(Host.quitCalled);
	}

	[Fact]
	public void EscapeNicNieRobiNaEtapieZeroAniPoKoncuPoziomu()
	{
		// On stage 0 the tutorial is shown instead, and Escape opens nothing.
		Gra.Wczytaj(0);
		Gracz.Escape();
		Assert.Null(GameObject.Find("Menu(Clone)"));
		Graj();
		GameObject.Find("BazaWrog").GetComponent<AI>().Zgon();
		Gracz.Escape();
		Assert.Null(GameObject.Find("Menu(Clone)"));
	}

	[Fact]
	public void InformacjePrzewijajaBudynkiIJednostkiWGranicach()
	{
		Gra.Wczytaj(1);
		PlayerPrefs.SetFloat("zdrowie", 0.1f);
		Gra.Dotknij("Menu(Clone)/Info");
		Transform podglad = GameObject.Find("Informacje(Clone)/Budynki").transform;
		Assert.Equal("Barracks\nGold: 80\nLumber: -\nFood: 3\nHealth: 82\nArmor: 16\nCreate: Footman", Gra.Tekst("Opis"));
		// On the first entry, Previous does not wrap; it stays on the barracks.
		Gra.Dotknij("Poprzedni");
		Assert.StartsWith("Barracks\nGold: 80", Gra.Tekst("Opis"));
		// After 14 steps only the cannon tower preview is visible.
		for (int i = 0; i < 14; i++) Gra.Dotknij("Nastepny");
		Assert.StartsWith("Cannon Tower\nGold: 120\nLumber: 70", Gra.Tekst("Opis"));
		Assert.True(podglad.Find("WiezaDzCz").renderer.enabled);
		Assert.False(podglad.Find("KoszaryCz").renderer.enabled);
		Gra.Dotknij("PrzyciskJednostki");
		Assert.Equal("Footman\nHealth: 16\nArmor: 6\nDamage: 5\nAttack Speed: 1\nMovment Speed: 2\nAbilities:\n-", Gra.Tekst("Opis"));
		// Eight steps reach the tank. Switching back to buildings starts again at the barracks.
		for (int i = 0; i < 8; i++) Gra.Dotknij("Nastepny");
		Assert.StartsWith("Tank\n", Gra.Tekst("Opis"));
		Assert.True(podglad.Find("Czolg").renderer.enabled);
		Gra.Dotknij("Poprzedni");
		Assert.StartsWith("Cannon\n", Gra.Tekst("Opis"));
		Gra.Dotknij("PrzyciskBudynki");
		Assert.StartsWith("Barracks\n", Gra.Tekst("Opis"));
	}

	[Fact]
	public void KrewPrzelaczaNapisZapisujeUstawienieIUsuwaPlamy()
	{
		Graj();
		Gra.Zbuduj("Piechur", 400, 400);
		// Gives the barracks time to train the footman, which takes roughly 10 s.
		Gracz.Czekaj(10.5f);
		GameObject.Find("Piechur(Clone)").GetComponent<AI>().Zgon();
		Gracz.Klatki(1);
		Assert.NotNull(GameObject.Find("Plama(Clone)"));
		Gracz.Escape();
		Gra.Dotknij("Menu(Clone)/Opcje");
		Assert.Equal("ON", Gra.Tekst("Krew"));
		Gra.Dotknij("Krew");
		Assert.Equal("OFF", Gra.Tekst("Krew"));
		// Blood off is stored as 1 and on as 0. Turning it off removes existing stains.
		Assert.Equal(1, PlayerPrefs.GetInt("krew"));
		Assert.Null(GameObject.Find("Plama(Clone)"));
		Gra.Dotknij("Krew");
		Assert.Equal("ON", Gra.Tekst("Krew"));
		Assert.Equal(0, PlayerPrefs.GetInt("krew"));
	}

	[Fact]
	public void UlepszeniaWydajaExpPodnoszaWartosciIOdmawiaja()
	{
		// 500 EXP buys four upgrades at 100 each, leaving 100. Each price then rises to 120, so
		// the fifth purchase fails.
		Gra.Wczytaj(1, 500);
		Gra.Dotknij("Menu(Clone)/Ulepsz");
		Assert.Equal("100", Gra.Tekst("ZdrowieCena"));
		foreach (string u in new[] { "Zdrowie", "Pancerz", "Obrazenia", "Odnowienie" }) Gra.Dotknij("Kup" + u);
		Assert.Equal(100, PlayerPrefs.GetInt("punkty"));
		// One step of each upgrade: 0.01 health, 0.0025 armour, 0.004 damage and 0.01 cooldown.
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("zdrowie"));
		Assert.Equal(0.0025f, PlayerPrefs.GetFloat("pancerz"));
		Assert.Equal(0.004f, PlayerPrefs.GetFloat("obrazenia"));
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("odnowienie"));
		Assert.Equal("120", Gra.Tekst("ZdrowieCena"));
		Assert.Equal("0.01%", Gra.Tekst("ZdrowieWartosc"));
		Assert.Equal("120", Gra.Tekst("PancerzCena"));
		Assert.Equal("120", Gra.Tekst("ObrazeniaCena"));
		Assert.Equal("120", Gra.Tekst("OdnowienieCena"));
		Gra.Dotknij("KupZdrowie");
		Assert.Equal("Not enough exp!", Gra.Tekst("Ulepszenia(Clone)/Komunikat"));
		Assert.Equal(100, PlayerPrefs.GetInt("punkty"));
		// At 0.5 the cooldown upgrade counts as maxed.
		PlayerPrefs.SetFloat("odnowienie", 0.5f);
		Gra.Dotknij("KupOdnowienie");
		Assert.Equal("Maxed out!", Gra.Tekst("Ulepszenia(Clone)/Komunikat"));
	}

	[Fact]
	public void SamouczekCzekaNaWlasciweDotknieciaIPuszczaCzasNaKoncu()
	{
		Gra.Wczytaj(0);
		// Nine taps anywhere get through the intro. After that, taps away from the requested
		// control are ignored.
		for (int i = 0; i < 9; i++) Gracz.Dotknij(700, 400);
		Assert.StartsWith("To do that, just tap", Gra.Tekst("Samouczek"));
		Gracz.Dotknij(700, 400);
		Assert.StartsWith("To do that, just tap", Gra.Tekst("Samouczek"));
		Gra.Dotknij("Mlotek");
		Gracz.Dotknij(700, 400);
		Assert.StartsWith("...tap an icon", Gra.Tekst("Samouczek"));
		Gra.Dotknij("Ikony(Clone)/Piechur");
		Gracz.Dotknij(700, 400);
		Assert.Equal("Easy.", Gra.Tekst("Samouczek"));
		Assert.NotNull(GameObject.Find("BudynekGracza"));
		Gracz.Dotknij(700, 400);
		Gracz.Dotknij(700, 400);
		Gracz.Dotknij(700, 400);
		Assert.StartsWith("Double tap", Gra.Tekst("Samouczek"));
		Gra.Dotknij("Ksiega");
		Gra.Dotknij("Ksiega");
		Gracz.Dotknij(700, 400);
		Assert.Equal("Now tap on arrow...", Gra.Tekst("Samouczek"));
		Gra.Dotknij("IkonyMagia(Clone)/Strzala");
		Gracz.Dotknij(50, 400);
		Assert.Equal("and choose your target", Gra.Tekst("Samouczek"));
		Gracz.Dotknij(900, 400);
		Assert.StartsWith("That's everything", Gra.Tekst("Samouczek"));
		Assert.Equal("10", Gra.Tekst("Czar0"));
		Gracz.Dotknij(700, 400);
		Assert.Equal("Good luck!", Gra.Tekst("Samouczek"));
		// The tutorial holds time at 0 until its last tap. It then removes itself, and stage 1
		// does not add it back.
		Assert.Equal(0, Time.timeScale);
		Gracz.Dotknij(700, 400);
		Assert.Equal("", Gra.Tekst("Samouczek"));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Null(GameObject.Find("Samouczek").GetComponent<Samouczek>());
		Gra.Wczytaj(1);
		Assert.Null(GameObject.Find("Samouczek").GetComponent<Samouczek>());
	}

	[Fact]
	public void PrzeciaganiePrzewijaKamereWGranicachAPrzesuwaTlo()
	{
		Graj();
		Transform kamera = GameObject.Find("Kamera").transform;
		Gracz.Przeciagnij(-100);
		// Each pixel dragged moves the camera 0.03 units the other way: -100 px moves it to x 3.
		// Stage 1 clamps it at ±29.
		Assert.Equal(3, kamera.position.x, 2);
		Gracz.Przeciagnij(-2000);
		Assert.Equal(29, kamera.position.x);
		// The background follows the camera one frame later.
		Gracz.Klatki(1);
		Assert.Equal(29, GameObject.Find("Tlo").transform.position.x);
		Gracz.Przeciagnij(4000);
		Assert.Equal(-29, kamera.position.x);
		Graj(2);
		Gracz.Przeciagnij(-4000);
		Assert.Equal(47, GameObject.Find("Kamera").transform.position.x);
	}

	[Fact]
	public void X2PrzelaczaSzybkoscAleNiePoKoncuPoziomu()
	{
		Graj();
		Renderer x = GameObject.Find("x2/x").renderer;
		Gra.Dotknij("x2");
		// x2 switches between time scales 1 and 0.5. After the level ends, time stays 0 and the
		// button is ignored.
		Assert.Equal(1, Time.timeScale);
		Assert.True(x.enabled);
		Gracz.Czekaj(1);
		Gra.Dotknij("x2");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(x.enabled);
		Gracz.Czekaj(2);
		GameObject.Find("Baza").GetComponent<AI>().Zgon();
		Gra.Dotknij("x2");
		Assert.Equal(0, Time.timeScale);
		Assert.False(x.enabled);
	}

	[Fact]
	public void ZegarKoszarObracaSieDopokiNieStoja()
	{
		Graj();
		Gra.Zbuduj("Piechur", 400, 400);
		GameObject koszary = GameObject.Find("BudynekGracza");
		Transform zegar = koszary.transform.Find("Zegar");
		// The clock hand turns every frame until the barracks is stopped.
		float z = zegar.rotation.z;
		Gracz.Klatki(1);
		Assert.True(zegar.rotation.z < z);
		koszary.GetComponent<AI>().stop = true;
		z = zegar.rotation.z;
		Gracz.Klatki(1);
		Assert.Equal(z, zegar.rotation.z);
	}
}
