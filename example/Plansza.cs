// Poziom gry zbudowany w kodzie (w Unity trzyma go scena): obiekty, które skrypty znajdują po nazwie lub tworzą,
// tylko z komponentami i polami, które skrypty czytają (../shared/level.md). Statystyki z Informacje.Tekst.
using UnityEngine;

/// <summary>
/// Builds the whole level in code when the level loader calls Zbuduj. It first fills the static
/// fields plama, ruiny, punkty, blysk and dym, because Ai and Buduj read them, so they must exist
/// before either is called. It then creates inactive templates for both sides (units, barracks,
/// resource buildings, towers, projectiles and explosions), followed by sounds, icon bars, the
/// camera with its screens, the resource panel, the computer player's links, the tutorial and the
/// two bases. Buduj returns each side's templates in a Strona, which Zbuduj hands to the player's
/// hammer icons and to the SI component. Objects made with Obiekt directly, such as the bases,
/// camera and panel, stay active.
/// </summary>
public static class Plansza
{
	/// <summary>
	/// Each name becomes an empty child of the "Audio" object, with an AudioSource and an Audio
	/// component.
	/// </summary>
	static readonly string[] dzwieki = { "dzialoStrzal1", "dzialoStrzal2", "dzialoStrzal3", "kulaOgnia", "kulaOgnia2", "uderzenieMiecz",
		"uderzenieMiecz2", "krew", "zniszczenieBudynku", "lod", "eksplozja", "strzala", "strzala2", "klik", "blad" };

	// Jednostki według AI.liczba: 0 piechur, 1 jeździec, 2 rycerz, 3 czarownik, 4 armata, 5 strzelec, 6 czołg.
	static readonly string[] jednostki = { "Piechur", "Jezdziec", "Rycerz", "Czarownik", "Armata", "Strzelec", "Czolg" };
	/// <summary>
	/// Parallel tables indexed by unit number. pancerz is a defence percentage that Ai turns into a
	/// multiplier: Rycerz's 14 gives 1 - 14/100 = 0.86. zasieg is zero for units 0 to 2.
	/// </summary>
	static readonly float[] zdrowie = { 15, 40, 50, 25, 8, 15, 80 }, pancerz = { 6, 6, 14, 0, 5, 2, 20 },
		predkosc = { 2, 4, 2, 2, 1, 2, 0.8f }, atak = { 1, 1.2f, 1.4f, 1.5f, 3, 2, 0.05f }, zasieg = { 0, 0, 0, 4, 7, 5, 1.5f };

	// Budynki tworzące jednostkę o tym samym numerze: nazwa, zdrowie, pancerz.
	static readonly string[] koszary = { "Koszary", "KoszaryJezdzcow", "KoszaryRycerzy", "Sanktuarium", "Warsztat", "Kuznia", "WarsztatCzolgow" };
	/// <summary>
	/// Indexed like koszary. The defence values pass through the same percentage conversion in Ai,
	/// so Kuznia's 24 gives 0.76.
	/// </summary>
	static readonly float[] zdrowieKoszar = { 75, 100, 90, 50, 65, 60, 100 }, pancerzKoszar = { 16, 16, 16, 14, 20, 24, 20 };

	// Ikony młotka: liczba Interfejsu i numer jednostki koszar (ujemne: wieża, farma, tartak, kopalnia).
	static readonly int[] ikony = { -4, -3, -2, -1, 1, 2, 3, 4, 5, 6, 7 };
	/// <summary>
	/// Maps an icon's unit number minus one to a barracks index. The "Strzelec" icon has number 3,
	/// jednostkaIkony[2] is 5, and koszary[5] is Kuznia, whose unit 5 is Strzelec.
	/// </summary>
	static readonly int[] jednostkaIkony = { 0, 1, 5, 3, 2, 4, 6 };
	/// <summary>
	/// Names in the same order as ikony; the first four go with the negative building numbers.
	/// </summary>
	static readonly string[] nazwyIkon = { "Zwiadowcza", "Farma", "Tartak", "Kopalnia", "Piechur", "Jezdziec", "Strzelec", "Czarownik", "Rycerz", "Armata", "Czolg" };

	/// <summary>
	/// Templates of one side, collected by Buduj so that Zbuduj can wire the player's icons and the
	/// computer's SI.
	/// </summary>
	class Strona
	{
		/// <summary>
		/// jednostki and koszary are indexed by unit number 0 to 6; wieze is indexed by tower
		/// number 0 to 3, in the order WiezaZwiadowcza, WiezaStraznicza, WiezaMagiczna,
		/// WiezaDzialowa.
		/// </summary>
		public GameObject[] jednostki = new GameObject[7], koszary = new GameObject[7], wieze = new GameObject[4];
		public GameObject kopalnia, tartak, farma;
	}

	/// <summary>
	/// Templates shared by both sides. Ai reads plama, ruiny and punkty; Buduj reads blysk and dym.
	/// </summary>
	static GameObject plama, ruiny, punkty, blysk, dym;

	public static void Zbuduj(int poziom)
	{
		// Created first, because every Ai call below stores plama or ruiny, and punkty's GUIText,
		// in the new AI.
		plama = Prefab("Plama", "Respawn");
		ruiny = Prefab("Ruiny");
		punkty = Prefab("PunktyExp");
		punkty.AddComponent<GUIText>();
		punkty.AddComponent<Teksty>();
		blysk = Wybuch("Blysk", 0.2f, 0.05f);
		dym = Wybuch("Dym", 1, 0.01f);
		// The player side is built first, then the computer side. Each gets its own templates but
		// shares the remains, points and explosion templates above.
		Strona gracz = Buduj(false), komputer = Buduj(true);

		GameObject audio = Obiekt("Audio");
		foreach (string d in dzwieki) Dzwiek(Obiekt(d, audio.transform));

		// The hammer bar (number 0) gets the player's building and unit icons; the book (number
		// -5) gets the spell icons. Both icon panels start inactive and are held in
		// Interfejs.ikony.
		Ikona("Mlotek", null, 0, 0.05f, 0.08f).ikony = TablicaIkon(gracz);
		Ikona("Ksiega", null, -5, 0.12f, 0.07f).ikony = TablicaCzarow();

		// Placed at z -12. Children below are positioned relative to it, so "moneta" sits at (-8,
		// 4.5, -12).
		GameObject kamera = Obiekt("Kamera", null, 0, 0, -12);
		kamera.AddComponent<Camera>();
		Kamera k = kamera.AddComponent<Kamera>();
		k.menu = Menu();
		k.info = Informacje();
		k.opcje = Opcje();
		k.ulepsz = Ulepszenia();
		foreach (string n in new[] { "moneta", "mieso", "drzewo" }) Obiekt(n, kamera.transform, -8, 4.5f).AddComponent<Renderer>();
		GameObject x2 = Obiekt("x2", kamera.transform, 7.5f, 4.2f);
		x2.AddComponent<BoxCollider2D>();
		x2.AddComponent<UplywCzasu>();
		// The "x" marker under x2 starts with its renderer switched off.
		Obiekt("x", x2.transform).AddComponent<Renderer>().enabled = false;

		// Text positions here and in the screens below are fractions of the window, from 0 to 1.
		Transform statystyki = Obiekt("Statystyki").transform;
		GameObject panelObiekt = Obiekt("Panel");
		Panel panel = panelObiekt.AddComponent<Panel>();
		panel.zlotoT = Tekst("Zloto", statystyki, 0.06f, 0.95f);
		panel.drewnoT = Tekst("Drewno", statystyki, 0.16f, 0.95f);
		panel.miesoT = Tekst("Mieso", statystyki, 0.26f, 0.95f);
		panel.komunikat = Tekst("Komunikat", panelObiekt.transform, 0.5f, 0.6f);
		panel.napis = Tekst("Napis", panelObiekt.transform, 0.5f, 0.5f);
		panel.czar0T = Tekst("Czar0", panelObiekt.transform, 0.22f, 0.14f);
		panel.czar1T = Tekst("Czar1", panelObiekt.transform, 0.28f, 0.14f);
		panel.czar2T = Tekst("Czar2", panelObiekt.transform, 0.34f, 0.14f);
		panel.czar3T = Tekst("Czar3", panelObiekt.transform, 0.40f, 0.14f);
		panel.mapa = Prefab("Mapa");
		// The computer side's templates go to SI. The four tower fields take wieze 0 to 3 in
		// order, so dzialo is WiezaDzialowa.
		SI si = panelObiekt.AddComponent<SI>();
		si.piechur = komputer.koszary[0];
		si.jezdziec = komputer.koszary[1];
		si.rycerz = komputer.koszary[2];
		si.czarownik = komputer.koszary[3];
		si.armata = komputer.koszary[4];
		si.strzelec = komputer.koszary[5];
		si.czolg = komputer.koszary[6];
		si.kopalnia = komputer.kopalnia;
		si.tartak = komputer.tartak;
		si.farma = komputer.farma;
		si.wieza = komputer.wieze[0];
		si.strzala = komputer.wieze[1];
		si.magia = komputer.wieze[2];
		si.dzialo = komputer.wieze[3];

		GameObject samouczek = Obiekt("Samouczek", null, 0.5f, 0.75f);
		Samouczek skrypt = samouczek.AddComponent<Samouczek>();
		skrypt.tekst = samouczek.AddComponent<GUIText>();
		skrypt.kamera = kamera;

		// Both bases are active scene objects, not templates. Each has number -1, 200 health and
		// defence 20, which gives pancerz 0.8. Because -1 lies outside 0 to 6, they get ruiny as
		// remains. Only the tag and the wrogi flag tell the two apart.
		Ai(Obiekt("Baza", null, 0, 0, 0, "Player"), -1, false, 200, 20);
		Ai(Obiekt("BazaWrog", null, 0, 0, 0, "Wrog"), -1, true, 200, 20);
		Obiekt("Tlo").AddComponent<Sledzenie>();
	}

	/// <summary>
	/// Offsets are added to the parent's world position, or to the origin when there is no parent.
	/// For example, a child at (1, 2) of a parent at (0, 0, -12) lands at (1, 2, -12).
	/// </summary>
	static GameObject Obiekt(string nazwa, Transform rodzic = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		var g = new GameObject(nazwa) { tag = tag };
		g.transform.parent = rodzic;
		g.transform.position = (rodzic ? rodzic.position : Vector3.zero) + new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Templates are deactivated, so neither they nor their children are active in the hierarchy.
	/// </summary>
	static GameObject Prefab(string nazwa, string tag = "Untagged")
	{
		GameObject g = Obiekt(nazwa, null, 0, 0, 0, tag);
		g.SetActive(false);
		return g;
	}

	static GUIText Tekst(string nazwa, Transform rodzic, float x, float y) => Obiekt(nazwa, rodzic, x, y).AddComponent<GUIText>();

	/// <summary>
	/// A button is a GUIText plus a Dane holding its number. The numbers used here are -1 for
	/// Powrot, 0 to 3 and 9 in the menu, 4 in the options screen, 5 to 8 in the info screen, and 10
	/// to 13 for upgrades.
	/// </summary>
	static void Przycisk(string nazwa, Transform rodzic, int liczba, float x, float y)
	{
		GameObject g = Obiekt(nazwa, rodzic, x, y);
		g.AddComponent<GUIText>();
		g.AddComponent<Dane>().liczba = liczba;
	}

	/// <summary>
	/// An icon is a GUITexture with an Interfejs carrying its number and the template it refers to:
	/// a building, barracks or spell object, or null for the two top-level bars.
	/// </summary>
	static Interfejs Ikona(string nazwa, Transform rodzic, int liczba, float x, float y, GameObject budynek = null)
	{
		GameObject g = Obiekt(nazwa, rodzic, x, y);
		g.AddComponent<GUITexture>();
		Interfejs ikona = g.AddComponent<Interfejs>();
		ikona.liczba = liczba;
		ikona.budynek = budynek;
		return ikona;
	}

	static void Dzwiek(GameObject g)
	{
		g.AddComponent<AudioSource>();
		g.AddComponent<Audio>();
	}

	/// <summary>
	/// Explosion template with its lifetime and size: 0.2 and 0.05 for Blysk, 1 and 0.01 for Dym.
	/// </summary>
	static GameObject Wybuch(string nazwa, float czas, float rozmiar)
	{
		Wybuch w = Prefab(nazwa).AddComponent<Wybuch>();
		w.czas = czas;
		w.rozmiar = rozmiar;
		return w.gameObject;
	}

	/// <summary>
	/// Converts defence from a percentage into a multiplier, so obrona 6 gives pancerz 0.94.
	/// Numbers 0 to 6 (units) leave plama; everything else (barracks 7, bases -1, resource
	/// buildings -2 to -4, towers -5 and -6) leaves ruiny. It reads punkty, so Zbuduj must already
	/// have set it.
	/// </summary>
	static AI Ai(GameObject g, int liczba, bool wrogi, float hp, float obrona)
	{
		g.AddComponent<BoxCollider2D>();
		AI ai = g.AddComponent<AI>();
		ai.liczba = liczba;
		ai.wrogi = wrogi;
		ai.zdrowie = hp;
		ai.pancerz = 1 - obrona / 100;
		ai.pozostalosci = liczba >= 0 && liczba <= 6 ? plama : ruiny;
		ai.tekst = punkty.guiText;
		return ai;
	}

	/// <summary>
	/// Projectile template: a Rigidbody2D, a trigger collider, and a Pocisk with side, speed and an
	/// optional explosion template.
	/// </summary>
	static GameObject Pocisk(string nazwa, string tag, bool wrogi, float speed, GameObject wybuch = null)
	{
		GameObject g = Prefab(nazwa, tag);
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<BoxCollider2D>().isTrigger = true;
		Pocisk p = g.AddComponent<Pocisk>();
		p.wrogi = wrogi;
		p.speed = speed;
		p.wybuch = wybuch;
		return g;
	}

	// Prefaby jednej strony: jednostki, pociski, budynki i wieże.
	static Strona Buduj(bool wrogi)
	{
		var s = new Strona();
		string tag = wrogi ? "Wrog" : "Player";
		// One cannon explosion per side, with an "eksplozja" sound child. Unit 4 and WiezaDzialowa
		// share it through the same kulaArmatnia template.
		GameObject wybuchArmatni = Prefab("WybuchArmatni", tag);
		wybuchArmatni.AddComponent<BoxCollider2D>();
		wybuchArmatni.AddComponent<Rigidbody2D>();
		wybuchArmatni.AddComponent<WybuchArmatni>();
		Dzwiek(Obiekt("eksplozja", wybuchArmatni.transform));
		GameObject kulaArmatnia = Pocisk("KulaArmatnia", tag, wrogi, 16, wybuchArmatni);

		for (int i = 0; i < 7; i++)
		{
			GameObject g = Prefab(jednostki[i], tag);
			g.AddComponent<Rigidbody2D>();
			AI ai = Ai(g, i, wrogi, zdrowie[i], pancerz[i]);
			ai.speed = predkosc[i];
			ai.predkoscAtaku = atak[i];
			ai.zasieg = zasieg[i];
			// Unit 5 gets Kula, unit 3 KulaOgnia, unit 4 the shared cannonball, and unit 6 Plomien
			// plus dym. Units 4 and 5 also get blysk.
			if (i == 5) ai.pocisk = Pocisk("Kula", tag, wrogi, 20);
			if (i == 3) ai.kula = Pocisk("KulaOgnia", tag, wrogi, 14);
			if (i == 4) ai.kulaArmatnia = kulaArmatnia;
			if (i == 6) ai.miotacz = Pocisk("Plomien", tag, wrogi, 10);
			if (i == 4 || i == 5) ai.wybuch = blysk;
			if (i == 6) ai.dym = dym;
			// Sprite parts: units 0, 1, 2 and 5 get four frames each of L and P; unit 1 also gets
			// LT and PT, and units 0 and 2 also get R to R4. So Piechur and Rycerz have 12 parts,
			// Jezdziec 16, Strzelec 8, and units 3, 4 and 6 none.
			var czesci = new System.Collections.Generic.List<string>();
			foreach (string c in i == 1 ? new[] { "L", "P", "LT", "PT" } : new[] { "L", "P" })
				if (i <= 2 || i == 5) czesci.AddRange(new[] { c, c + "2", c + "3", c + "4" });
			if (i == 0 || i == 2) czesci.AddRange(new[] { "R", "R2", "R3", "R4" });
			foreach (string c in czesci) Obiekt(c, g.transform).AddComponent<Renderer>();
			s.jednostki[i] = g;

			GameObject b = Prefab(koszary[i], tag);
			// Barracks are AI number 7 and keep their unit template in jednostka. The Zegar child
			// carries an Animacja.
			Ai(b, 7, wrogi, zdrowieKoszar[i], pancerzKoszar[i]).jednostka = g;
			Obiekt("Zegar", b.transform).AddComponent<Animacja>();
			s.koszary[i] = b;
		}
		// Resource buildings: Kopalnia is -2, Tartak -3 and Farma -4. Farma has 30 health against
		// 90 for the other two.
		s.kopalnia = Prefab("Kopalnia", tag);
		Ai(s.kopalnia, -2, wrogi, 90, 6);
		s.tartak = Prefab("Tartak", tag);
		Ai(s.tartak, -3, wrogi, 90, 6);
		s.farma = Prefab("Farma", tag);
		Ai(s.farma, -4, wrogi, 30, 6);

		// Wieże: zwiadowcza (AI -5), strażnicza, magiczna i działowa (AI -6, którego żadna reguła AI nie wyróżnia).
		GameObject[] pociski = { null, Pocisk("StrzalaWiezy", tag, wrogi, 15.5f), Pocisk("KulaMagiczna", tag, wrogi, 17), kulaArmatnia };
		// Per-tower values. WiezaZwiadowcza has no projectile and an attack rate of 0.
		float[] hp = { 120, 140, 180, 180 }, obrona = { 6, 6, 8, 14 }, tempo = { 0, 1, 1.5f, 2 };
		string[] nazwy = { "WiezaZwiadowcza", "WiezaStraznicza", "WiezaMagiczna", "WiezaDzialowa" };
		for (int i = 0; i < 4; i++)
		{
			GameObject g = Prefab(nazwy[i], tag);
			Ai(g, i == 0 ? -5 : -6, wrogi, hp[i], obrona[i]);
			Wieza w = g.AddComponent<Wieza>();
			w.liczba = i;
			w.wrogi = wrogi;
			w.pocisk = pociski[i];
			w.predkoscAtaku = tempo[i];
			s.wieze[i] = g;
		}
		// Buttons for the three other towers. Substring(5) drops "Wieza", giving "Straznicza",
		// "Magiczna" and "Dzialowa" at x offsets -1.2, 0 and 1.2. Each Zmodyfikuj points at its
		// tower template, and the whole set hangs on WiezaZwiadowcza's Wieza.przyciski.
		GameObject przyciski = Prefab("IkonyWiez", "EditorOnly");
		for (int i = 1; i < 4; i++)
		{
			GameObject p = Obiekt(nazwy[i].Substring(5), przyciski.transform, i * 1.2f - 2.4f, 1.5f);
			p.AddComponent<BoxCollider2D>();
			Zmodyfikuj z = p.AddComponent<Zmodyfikuj>();
			z.liczba = i;
			z.budynek = s.wieze[i];
		}
		s.wieze[0].GetComponent<Wieza>().przyciski = przyciski;
		return s;
	}

	/// <summary>
	/// Eleven icons spaced 0.06 apart from x 0.22, so the last sits at 0.82. The first four point
	/// at WiezaZwiadowcza, Farma, Tartak and Kopalnia; the rest point at barracks found through
	/// jednostkaIkony.
	/// </summary>
	static GameObject TablicaIkon(Strona gracz)
	{
		GameObject tablica = Prefab("Ikony", "EditorOnly");
		tablica.AddComponent<Zawartosc>().liczba = 0;
		GameObject[] budynki = { gracz.wieze[0], gracz.farma, gracz.tartak, gracz.kopalnia };
		for (int i = 0; i < ikony.Length; i++)
		{
			Ikona(nazwyIkon[i], tablica.transform, ikony[i], 0.22f + i * 0.06f, 0.06f, i < 4 ? budynki[i] : gracz.koszary[jednostkaIkony[ikony[i] - 1]]);
		}
		return tablica;
	}

	/// <summary>
	/// Four spell templates shown in the order Strzala, Zamrozenie, Wybuch, Powiekszenie but
	/// numbered 3, 0, 1, 2. Zamrozenie gets a 3 × 3 trigger and Strzala a Rigidbody2D. Their icons
	/// carry numbers 8 to 11.
	/// </summary>
	static GameObject TablicaCzarow()
	{
		GameObject tablica = Prefab("IkonyMagia", "EditorOnly");
		tablica.AddComponent<Zawartosc>().liczba = 1;
		string[] nazwy = { "Strzala", "Zamrozenie", "Wybuch", "Powiekszenie" };
		int[] czary = { 3, 0, 1, 2 };
		for (int i = 0; i < 4; i++)
		{
			GameObject czar = Prefab("Czar" + nazwy[i]);
			czar.AddComponent<Czar>().liczba = czary[i];
			BoxCollider2D k = czar.AddComponent<BoxCollider2D>();
			k.isTrigger = true;
			if (czary[i] == 0) k.size = new Vector2(3, 3);
			if (czary[i] == 3) czar.AddComponent<Rigidbody2D>();
			Ikona(nazwy[i], tablica.transform, 8 + i, 0.22f + i * 0.06f, 0.06f, czar);
		}
		return tablica;
	}

	// Ekrany: menu, informacje, opcje i ulepszenia; przycisk -1 wraca do menu.
	static GameObject Ekran(string nazwa)
	{
		GameObject g = Prefab(nazwa);
		Przycisk("Powrot", g.transform, -1, 0.1f, 0.9f);
		return g;
	}

	/// <summary>
	/// Five buttons stacked from y 0.6 down to 0.2, numbered 0, 1, 2, 9, 3, so Wyjdz is 3 and
	/// Ulepsz is 9.
	/// </summary>
	static GameObject Menu()
	{
		GameObject g = Prefab("Menu");
		Tekst("Exp", g.transform, 0.5f, 0.8f);
		Tekst("Poziom", g.transform, 0.5f, 0.72f);
		string[] nazwy = { "Graj", "Info", "Opcje", "Ulepsz", "Wyjdz" };
		int[] liczby = { 0, 1, 2, 9, 3 };
		for (int i = 0; i < 5; i++) Przycisk(nazwy[i], g.transform, liczby[i], 0.5f, 0.6f - i * 0.1f);
		return g;
	}

	/// <summary>
	/// Eighteen preview renderers sit under "Budynki", plus four buttons numbered 5 to 8.
	/// </summary>
	static GameObject Informacje()
	{
		GameObject g = Ekran("Informacje");
		g.AddComponent<Informacje>().tekst = Tekst("Opis", g.transform, 0.5f, 0.7f);
		Transform podglad = Obiekt("Budynki", g.transform).transform;
		foreach (string n in new[] { "KoszaryCz", "KuzniaCz", "SanktuariumCz", "WarsztatCz", "Kopalnia", "TartakCz", "FarmaCz", "WiezaCz", "WiezaSzCz",
			"WiezaMCz", "WiezaDzCz", "Piechur", "Jezdziec", "Strzelec", "CzarownikCz", "Rycerz", "Armata", "Czolg" })
			Obiekt(n, podglad).AddComponent<Renderer>();
		Przycisk("PrzyciskBudynki", g.transform, 5, 0.3f, 0.15f);
		Przycisk("PrzyciskJednostki", g.transform, 6, 0.5f, 0.15f);
		Przycisk("Poprzedni", g.transform, 7, 0.2f, 0.5f);
		Przycisk("Nastepny", g.transform, 8, 0.8f, 0.5f);
		return g;
	}

	static GameObject Opcje()
	{
		GameObject g = Ekran("Opcje");
		Przycisk("Krew", g.transform, 4, 0.5f, 0.5f);
		return g;
	}

	/// <summary>
	/// Four rows at y 0.7, 0.6, 0.5 and 0.4, each with a value text, a price text and a Kup button
	/// numbered 10 to 13. Fields ending in K get the price texts; fields ending in B get the
	/// values.
	/// </summary>
	static GameObject Ulepszenia()
	{
		GameObject g = Ekran("Ulepszenia");
		Ulepszenia u = g.AddComponent<Ulepszenia>();
		string[] nazwy = { "Zdrowie", "Pancerz", "Obrazenia", "Odnowienie" };
		var ceny = new GUIText[4];
		var wartosci = new GUIText[4];
		for (int i = 0; i < 4; i++)
		{
			float y = 0.7f - i * 0.1f;
			wartosci[i] = Tekst(nazwy[i] + "Wartosc", g.transform, 0.4f, y);
			ceny[i] = Tekst(nazwy[i] + "Cena", g.transform, 0.6f, y);
			Przycisk("Kup" + nazwy[i], g.transform, 10 + i, 0.8f, y);
		}
		u.pzK = ceny[0]; u.pzB = wartosci[0];
		u.pancerzK = ceny[1]; u.pancerzB = wartosci[1];
		u.obrazeniaK = ceny[2]; u.obrazeniaB = wartosci[2];
		u.odnowienieK = ceny[3]; u.odnowienieB = wartosci[3];
		u.komunikat = Tekst("Komunikat", g.transform, 0.5f, 0.2f);
		return g;
	}
}
