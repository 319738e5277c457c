using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Walka jednostek i wież, zgon, komputer (SI) i koniec poziomu z poziomu przykładu.
public class BitwaTesty
{
	/// <summary>
	/// Gold and lumber are set after Graj is tapped, so every build in these tests is affordable.
	/// </summary>
	static void Graj(int poziom)
	{
		Gra.Wczytaj(poziom);
		Gra.Dotknij("Menu(Clone)/Graj");
		Gra.Panel.zloto = 10000;
		Gra.Panel.drewno = 10000;
	}

	// Pierwsza strata zdrowia czegokolwiek po stronie komputera, także ta, która zabiła.
	static float PierwszeObrazenia(out AI cel, float sekundy = 90)
	{
		// Health seen in the previous frame. A unit is recorded only after the comparison, so a
		// drop is measured from its second frame on.
		var zdrowie = new Dictionary<AI, float>();
		// The limit is simulated seconds: t grows by Gracz.Klatka for each frame stepped. If
		// nothing is hurt in time, cel is null and the result 0.
		for (float t = 0; t < sekundy; t += Gracz.Klatka, Gracz.Klatki(1))
		{
			// A unit killed by the hit stays in the dictionary after the tag search loses it, so
			// the killing blow is still reported.
			foreach (var para in new List<KeyValuePair<AI, float>>(zdrowie))
				if ((cel = para.Key).zdrowie < para.Value) return para.Value - cel.zdrowie;
			foreach (GameObject g in GameObject.FindGameObjectsWithTag("Wrog"))
				if (g.GetComponent<AI>()) zdrowie[g.GetComponent<AI>()] = g.GetComponent<AI>().zdrowie;
		}
		cel = null;
		return 0;
	}

	[Fact]
	public void PiechurzyIdaKuSobieIWalczaZeStatystykamiEtapuIUlepszen()
	{
		Gra.Wczytaj(1);
		// Upgrades are written after Wczytaj cleared the prefs, so the game is started again to
		// read them.
		PlayerPrefs.SetFloat("zdrowie", 0.2f);
		PlayerPrefs.SetFloat("pancerz", 0.5f);
		PlayerPrefs.SetFloat("obrazenia", 0.5f);
		Gracz.Uruchom();
		Gra.Dotknij("Menu(Clone)/Graj");
		Gra.Zbuduj("Piechur", 400, 650);
		AI nasz = Gra.Jednostka(false), wrog = Gra.Jednostka(true);
		float x = nasz.transform.position.x;
		Gracz.Czekaj(1);
		Assert.True(nasz.transform.position.x > x);
		Assert.Equal(18, nasz.zdrowie, 3);
		Assert.Equal(0.47f, nasz.pancerz, 3);
		Assert.Equal(15.6f, wrog.zdrowie, 3);
		Assert.Equal(0.9306f, wrog.pancerz, 3);
		// Any drop from exactly 18 ends the wait. Expected loss is 5 * 1.016 * 0.47 ≈ 2.39,
		// leaving about 15.61.
		for (int i = 0; i < 3000 && nasz.zdrowie == 18; i++) Gracz.Klatki(1);
		// Obrażenia mnoży współczynnik obrazenia trafionego: etap u gracza, ulepszenie u komputera.
		Assert.Equal(18 - 5 * 1.016f * 0.47f, nasz.zdrowie, 3);
		// Expected loss is 5 * 1.5 * 0.9306 ≈ 6.98, leaving about 8.62.
		Assert.Equal(15.6f - 5 * 1.5f * 0.9306f, wrog.zdrowie, 3);
		// A destroyed Unity object converts to false, which ends the loop.
		for (int i = 0; i < 500 && wrog; i++) Gracz.Klatki(1);
		Assert.False(wrog);
		// Killing one enemy footman gives 6 EXP.
		Assert.Equal(6, PlayerPrefs.GetInt("punkty"));
	}

	[Theory]
	[InlineData("Strzelec", 2, 15, true)]
	[InlineData("Czarownik", 3, 10, false)]
	[InlineData("Armata", 5, 15, true)]
	[InlineData("Czolg", 6, 60, true)]
	public void JednostkiDystansoweRaniaSwoimPociskiem(string ikona, int poziom, float sila, bool przezPancerz)
	{
		Graj(poziom);
		Gra.Zbuduj(ikona, 400, 400);
		float strata = PierwszeObrazenia(out AI cel);
		Assert.NotNull(cel);
		// The wizard ignores armour and takes off its full strength. The others are scaled by the
		// target's pancerz, e.g. tank 60 * pancerz.
		Assert.Equal(sila * (przezPancerz ? cel.pancerz : 1), strata, 3);
	}

	[Fact]
	public void WiezaMagicznaStrzelaDoWrogaWZasieguZeSwoimDzwiekiem()
	{
		Graj(3);
		Gra.Zbuduj("Zwiadowcza", 1200, 400);
		Gra.Dotknij("WiezaZwiadowcza(Clone)");
		Gra.Dotknij("Magiczna");
		Transform wieza = GameObject.Find("WiezaMagiczna(Clone)").transform;
		Pocisk kula = null;
		// The magic tower's projectile is told apart by speed 17. If none appears in 5000 frames,
		// kula stays null and the next line throws.
		for (int i = 0; i < 5000 && !kula; i++, Gracz.Klatki(1))
			foreach (Pocisk p in Object.FindObjectsOfType<Pocisk>()) if (p.speed == 17) kula = p;
		Assert.Equal(1.2f, kula.transform.localScale.x);
		float strata = PierwszeObrazenia(out AI cel);
		Assert.Equal(15, strata, 3);
		// The target must be within 6 + 17 * 0.4 = 12.8 units of the tower.
		Assert.True(Vector2.Distance(cel.transform.position, wieza.position) <= 6 + 17 * 0.4f);
		Assert.True(wieza.Find("kulaOgnia(Clone)").audio.isPlaying);
	}

	[Fact]
	public void ZgonZostawiaRuinyLubPlameTylkoZKrwiaIOdliczaBudynkiIWieze()
	{
		Graj(3);
		// krew 1 means blood off, so a dead unit leaves no stain while a building still leaves
		// ruins.
		PlayerPrefs.SetInt("krew", 1);
		Gra.Zbuduj("Zwiadowcza", 640, 400);
		Interfejs mlotek = GameObject.Find("Mlotek").GetComponent<Interfejs>();
		Assert.Equal(1, mlotek.wieze);
		GameObject.Find("WiezaZwiadowcza(Clone)").GetComponent<AI>().Zgon();
		Gracz.Klatki(1);
		Assert.Equal(0, mlotek.wieze);
		Assert.NotNull(GameObject.Find("Ruiny(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("punkty"));

		AI wrog = Gra.Jednostka(true);
		wrog.Zgon();
		Gracz.Klatki(1);
		Assert.Null(GameObject.Find("Plama(Clone)"));
		Assert.Equal(6, PlayerPrefs.GetInt("punkty"));
		// The "+6EXP" text disappears after about 1.1 s, so the PunktyExp found below is the one
		// for the building.
		Gracz.Czekaj(1.1f);
		SI si = GameObject.Find("Panel").GetComponent<SI>();
		int budynki = si.budynki;
		GameObject.Find("BudynekWroga").GetComponent<AI>().Zgon();
		Assert.Equal(budynki - 1, si.budynki);
		// 6 for the unit plus 50 for the building.
		Assert.Equal(56, PlayerPrefs.GetInt("punkty"));
		Assert.Equal("+50EXP", Gra.Tekst("PunktyExp(Clone)"));
	}

	[Theory]
	[InlineData(5, 4)]
	[InlineData(16, 13)]
	public void KomputerStawiaWiezeWedlugEtapu(int poziom, int ile)
	{
		Graj(poziom);
		var wieze = new List<Wieza>(Object.FindObjectsOfType<Wieza>());
		Assert.Equal(ile, wieze.Count);
		Assert.Equal(0, wieze[0].liczba);
		// All computer towers stand between x 16 and 19.
		foreach (Wieza w in wieze) Assert.InRange(w.transform.position.x, 16, 19);
	}

	[Fact]
	public void KomputerZarabiaBudujeWStrefachDoLimituITrenujeJednostki()
	{
		Graj(1);
		SI si = GameObject.Find("Panel").GetComponent<SI>();
		AI wrog = Gra.Jednostka(true);
		Assert.Equal(12.4f, si.drewno, 3);
		bool obokKoszar = false;
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("Wrog"))
			obokKoszar |= g.name == "BudynekWroga" && Vector2.Distance(g.transform.position, wrog.transform.position) < 1.01f;
		Assert.True(obokKoszar);
		si.zloto = 100000;
		si.drewno = 100000;
		Gracz.Czekaj(30);
		int ile = 0;
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("Wrog"))
		{
			AI ai = g.GetComponent<AI>();
			// liczba 0 to 6 marks units and -1 is skipped, so only the remaining buildings are
			// counted.
			if (!ai || (ai.liczba >= 0 && ai.liczba <= 6) || ai.liczba == -1) continue;
			ile++;
			// Zone 1 holds buildings with negative liczba. Zone 3 holds those training units 3 to
			// 5, and zone 2 the rest. Zone n spans granice[n-1] to granice[n], e.g. zone 2 is x
			// 23.15 to 26.75.
			int typ = ai.liczba < 0 ? 1 : ai.jednostka.GetComponent<AI>().liczba is 3 or 4 or 5 ? 3 : 2;
			float[] granice = { 20, 23.15f, 26.75f, 29.9f };
			Assert.InRange(g.transform.position.x, granice[typ - 1], granice[typ]);
			Assert.InRange(g.transform.position.y, -3.5f, 3);
		}
		Assert.Equal(si.budynki - 1, ile);
		Assert.True(ile >= 3);
	}

	[Fact]
	public void ZniszczenieBazyKonczyPoziomADotkniecieGoWczytujeOdNowa()
	{
		Graj(1);
		GameObject.Find("BazaWrog").GetComponent<AI>().Zgon();
		Assert.Equal("VICTORY", Gra.Tekst("Napis"));
		Assert.Equal(2, PlayerPrefs.GetInt("poziom"));
		// Winning stage 1 from 0 EXP gives 200.
		Assert.Equal(200, PlayerPrefs.GetInt("punkty"));
		// Play is frozen after the result until the screen is touched.
		Assert.Equal(0, Time.timeScale);
		Gracz.Dotknij(640, 400);
		Assert.Equal("STAGE: 2", Gra.Tekst("Menu(Clone)/Poziom"));
		Assert.Equal("", Gra.Tekst("Napis"));

		Gra.Dotknij("Menu(Clone)/Graj");
		GameObject.Find("Baza").GetComponent<AI>().Zgon();
		Assert.Equal("DEFEAT", Gra.Tekst("Napis"));
		// A defeat leaves the stage where it was.
		Assert.Equal(2, PlayerPrefs.GetInt("poziom"));
		Gracz.Dotknij(640, 400);
		Assert.Equal("STAGE: 2", Gra.Tekst("Menu(Clone)/Poziom"));
	}
}
