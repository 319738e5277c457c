using UnityEngine;
using Xunit;

// Budowa, gospodarka, czary i wieża zwiadowcza z poziomu przykładu.
public class BudowaTesty
{
	/// <summary>
	/// The defaults match the stage-zero start of 100 gold and 0 lumber.
	/// </summary>
	static void Graj(int poziom, int zloto = 100, int drewno = 0)
	{
		Gra.Wczytaj(poziom);
		Gra.Dotknij("Menu(Clone)/Graj");
		Gra.Panel.zloto = zloto;
		Gra.Panel.drewno = drewno;
	}

	[Fact]
	public void MlotekOtwieraIZamykaTabliceAZablokowaneIkonyStojaPozaEkranem()
	{
		Graj(1);
		Gra.Dotknij("Mlotek");
		// Unlocked icons sit at viewport y 0.06. Locked ones sit at y 10, outside the 0 to 1
		// range, so they cannot be touched.
		Assert.Equal(0.06f, GameObject.Find("Ikony(Clone)/Jezdziec").transform.position.y);
		Assert.Equal(0.06f, GameObject.Find("Ikony(Clone)/Tartak").transform.position.y);
		Assert.Equal(10, GameObject.Find("Ikony(Clone)/Strzelec").transform.position.y);
		Assert.Equal(10, GameObject.Find("Ikony(Clone)/Farma").transform.position.y);
		Gra.Dotknij("Mlotek");
		Assert.Null(GameObject.Find("Ikony(Clone)"));
		Gra.Dotknij("Ksiega");
		Assert.Equal(0.06f, GameObject.Find("IkonyMagia(Clone)/Strzala").transform.position.y);
		Assert.Equal(10, GameObject.Find("IkonyMagia(Clone)/Zamrozenie").transform.position.y);
	}

	[Fact]
	public void BudowaPobieraCeneStawiaNaPoluIOdmawia()
	{
		Graj(7, 100);
		Gra.Dotknij("Mlotek");
		Gra.Dotknij("Ikony(Clone)/Jezdziec");
		Assert.Equal("Not enough gold!", Gra.Tekst("Komunikat"));
		Gra.Dotknij("Ikony(Clone)/Farma");
		Assert.Equal("Not enough lumber!", Gra.Tekst("Komunikat"));
		Gra.Dotknij("Ikony(Clone)/Piechur");
		// A footman's barracks costs 80 gold (100 to 20) and 3 food.
		Assert.Equal("20", Gra.Tekst("Zloto"));
		Assert.Equal("3/20", Gra.Tekst("Mieso"));
		Gra.Dotknij("Ikony(Clone)/Piechur");
		// A second building is refused while the first one still waits to be placed.
		Assert.Equal("First end building!", Gra.Tekst("Komunikat"));
		// When two fingers touch in one frame, only the first position places the building.
		Gra.DwaPalce(new Vector2(400, 400), new Vector2(900, 400));
		Assert.Equal(1, Gra.Ile("BudynekGracza"));
		GameObject koszary = GameObject.Find("BudynekGracza");
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(400, 400)).x, koszary.transform.position.x, 3);
		Gra.Panel.zloto = 10000;
		Gra.Panel.drewno = 10000;
		Gra.Dotknij("Ikony(Clone)/Jezdziec");
		// The spot already taken by the barracks is refused.
		Gracz.Dotknij(400, 400);
		Assert.Equal("Unavailable to build there!", Gra.Tekst("Komunikat"));
		Gracz.Dotknij(600, 400);
		Gra.Dotknij("Ikony(Clone)/Czolg");
		// A tank needs more food than the farms provide.
		Assert.Equal("Build more Farms!", Gra.Tekst("Komunikat"));
		// The sixth scout tower is refused, because the limit is five.
		for (int i = 0; i < 6; i++)
		{
			Gra.Dotknij("Ikony(Clone)/Zwiadowcza");
			Gracz.Dotknij(200 + i * 100, 600);
		}
		Assert.Equal("Can't build more towers!", Gra.Tekst("Komunikat"));
		Assert.Equal(5, GameObject.Find("Mlotek").GetComponent<Interfejs>().wieze);
	}

	[Fact]
	public void KomunikatZnikaPoDwochSekundachZDzwiekiemBledu()
	{
		Graj(1, 0);
		Gra.Dotknij("Mlotek");
		Gra.Dotknij("Ikony(Clone)/Piechur");
		Assert.True(GameObject.Find("Audio/blad").audio.isPlaying);
		// Play runs at time scale 0.5, so this 3.9 to 4.1 s window brackets two seconds of game
		// time.
		Gracz.Czekaj(3.9f);
		Assert.Equal("Not enough gold!", Gra.Tekst("Komunikat"));
		Gracz.Czekaj(0.2f);
		Assert.Equal("", Gra.Tekst("Komunikat"));
	}

	[Fact]
	public void KopalniaTartakIFarmaDajaSurowceAZabranaFarmaCzerwieniZywnosc()
	{
		Graj(3, 1000, 1000);
		Gra.Zbuduj("Kopalnia", 300, 300);
		Gra.Zbuduj("Tartak", 500, 300);
		Gra.Zbuduj("Farma", 700, 300);
		// Three buildings use 4 food, and the farm raises the cap from 20 to 25.
		Assert.Equal("4/25", Gra.Tekst("Mieso"));
		int zloto = Gra.Panel.zloto, drewno = Gra.Panel.drewno;
		Gracz.Czekaj(4.1f);
		// The mine and the sawmill each add 5 within 4.1 s.
		Assert.Equal(zloto + 5, Gra.Panel.zloto);
		Assert.Equal(drewno + 5, Gra.Panel.drewno);
		Gra.Zbuduj("Piechur", 300, 500);
		Gra.Zbuduj("Jezdziec", 500, 500);
		Gra.Zbuduj("Piechur", 700, 500);
		Gra.Zbuduj("Jezdziec", 900, 500);
		// 4 + 2 footmen * 3 + 2 riders * 6 = 22.
		Assert.Equal("22/25", Gra.Tekst("Mieso"));
		GameObject.Find("Farma(Clone)").GetComponent<AI>().Zgon();
		// Losing the farm drops the cap below the food already in use, which turns the text red.
		Assert.Equal("22/20", Gra.Tekst("Mieso"));
		Assert.Equal(Color.red, Gra.Panel.miesoT.color);
		Gra.Panel.zloto = 10000;
		// 18 farms in two rows of nine would give 20 + 18 * 5 = 110, but the cap stops at 100.
		for (int i = 0; i < 18; i++) Gra.Zbuduj("Farma", 150 + i % 9 * 120, 200 + i / 9 * 500);
		Assert.Equal(100, Gra.Panel.mieso);
		Assert.Equal(Color.white, Gra.Panel.miesoT.color);
	}

	[Fact]
	public void BazaDodajeZlotoAKoszaryTrenujaJednostkeObokSiebie()
	{
		Graj(1);
		Gra.Zbuduj("Piechur", 400, 400);
		GameObject koszary = GameObject.Find("BudynekGracza");
		// At 9.7 s no income has come yet. The base's +15 (to 35) arrives no later than the
		// footman.
		Gracz.Czekaj(9.7f);
		Assert.Equal("20", Gra.Tekst("Zloto"));
		AI piechur = Gra.Jednostka(false, 0.2f);
		Assert.Equal("35", Gra.Tekst("Zloto"));
		// A trained unit appears one unit to the right of its barracks.
		Assert.Equal(koszary.transform.position.x + 1, piechur.transform.position.x, 3);
	}

	[Fact]
	public void WiezaZwiadowczaPokazujePrzyciskiIZamieniaSieNaWiezePoZaplacie()
	{
		// Anything written to stderr during the upgrade fails the last assert.
		var bledy = new System.IO.StringWriter();
		System.Console.SetError(bledy);
		Graj(3, 130, 20);
		Gra.Zbuduj("Zwiadowcza", 640, 400);
		Gra.Dotknij("WiezaZwiadowcza(Clone)");
		Assert.NotNull(GameObject.Find("IkonyWiez(Clone)"));
		Gra.Dotknij("WiezaZwiadowcza(Clone)");
		Assert.Null(GameObject.Find("IkonyWiez(Clone)"));
		Gra.Dotknij("WiezaZwiadowcza(Clone)");
		Gra.Dotknij("Dzialowa");
		Assert.Equal("Not enough gold!", Gra.Tekst("Komunikat"));
		Gra.Dotknij("Magiczna");
		Assert.Equal("Not enough lumber!", Gra.Tekst("Komunikat"));
		Gra.Dotknij("Straznicza");
		// The guard tower costs 70 of the 130 gold.
		Assert.Equal(60, Gra.Panel.zloto);
		Assert.Null(GameObject.Find("WiezaZwiadowcza(Clone)"));
		Assert.NotNull(GameObject.Find("WiezaStraznicza(Clone)"));
		Assert.Equal("", bledy.ToString());
	}
}
