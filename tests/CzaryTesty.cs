using UnityEngine;
using Xunit;

// Czary z księgi: strzała, zamrożenie, wybuch i powiększenie, z odliczaniem.
public class CzaryTesty
{
	/// <summary>
	/// The spell book must already be open.
	/// </summary>
	static void Czar(string ikona, GameObject cel)
	{
		Gra.Dotknij("IkonyMagia(Clone)/" + ikona);
		Gra.Dotknij(cel);
	}

	[Fact]
	public void StrzalaLeciZBazyDoCeluIZabijaWrogaZaExp()
	{
		Gra.Wczytaj(1);
		Gra.Dotknij("Menu(Clone)/Graj");
		AI wrog = Gra.Jednostka(true);
		// The camera is scrolled over the target first, since Punkt gives an off-screen point
		// otherwise.
		Gra.Przewin(wrog.gameObject);
		Gra.Dotknij("Ksiega");
		Czar("Strzala", wrog.gameObject);
		Transform strzala = GameObject.Find("CzarStrzala(Clone)").transform;
		Vector3 baza = GameObject.Find("Baza").transform.position, kierunek = wrog.transform.position - baza;
		Assert.Equal(baza.x, strzala.position.x, 3);
		// Only the slope is compared, so the sign of the direction along x is not checked.
		Assert.Equal(kierunek.y / kierunek.x, strzala.right.y / strzala.right.x, 2);
		// The arrow's cooldown starts at 10 and is cleared after about 11 s.
		Assert.Equal("10", Gra.Tekst("Czar0"));
		Gra.Dotknij("IkonyMagia(Clone)/Strzala");
		Assert.Equal("Skill is not ready yet!", Gra.Tekst("Komunikat"));
		for (int i = 0; i < 500 && wrog; i++) Gracz.Klatki(1);
		Assert.False(wrog);
		Assert.Equal(6, PlayerPrefs.GetInt("punkty"));
		Assert.Equal("+6EXP", Gra.Tekst("PunktyExp(Clone)"));
		Assert.NotNull(GameObject.Find("Plama(Clone)"));
		Gracz.Czekaj(1.1f);
		Assert.Null(GameObject.Find("PunktyExp(Clone)"));
		Gracz.Czekaj(10);
		Assert.Equal("", Gra.Tekst("Czar0"));
	}

	[Fact]
	public void PowiekszenieWzmacniaWlasnaJednostke()
	{
		Gra.Wczytaj(11);
		Gra.Dotknij("Menu(Clone)/Graj");
		Gra.Zbuduj("Piechur", 400, 400);
		Gra.Dotknij("Mlotek");
		Gra.Dotknij("Ksiega");
		AI nasz = Gra.Jednostka(false);
		float zdrowie = nasz.zdrowie, pancerz = nasz.pancerz;
		Czar("Powiekszenie", nasz.gameObject);
		Assert.Equal(1.1f, nasz.transform.localScale.x, 3);
		Assert.Equal(zdrowie * 1.2f, nasz.zdrowie, 3);
		Assert.Equal(pancerz - 0.05f, nasz.pancerz, 3);
		// Enlarge has a 60 s cooldown.
		Assert.Equal("60", Gra.Tekst("Czar3"));
	}

	[Fact]
	public void ZamrozenieStawiaWrogaAWybuchGoRaniZeSkroconymOdliczaniem()
	{
		Gra.Wczytaj(11);
		// A 0.1 cooldown upgrade gives 36 for freeze and 54 for explosion, i.e. 90% of 40 and 60.
		PlayerPrefs.SetFloat("odnowienie", 0.1f);
		Gracz.Uruchom();
		Gra.Dotknij("Menu(Clone)/Graj");
		Gra.Dotknij("Ksiega");
		AI wrog = Gra.Jednostka(true);
		Gra.Przewin(wrog.gameObject);
		Gra.Dotknij("IkonyMagia(Clone)/Zamrozenie");
		// A second finger in the same frame must not cast a second freeze.
		Gra.DwaPalce(Gra.Punkt(wrog.gameObject), new Vector2(1000, 600));
		Assert.Equal(1, Gra.Ile("CzarZamrozenie(Clone)"));
		Assert.Equal("36", Gra.Tekst("Czar1"));
		Vector3 p = wrog.transform.position;
		// The enemy stays frozen for at least 4 s and moves again by 4.5 s.
		Gracz.Czekaj(4);
		Assert.Equal(p.x, wrog.transform.position.x);
		Gra.Dotknij("IkonyMagia(Clone)/Zamrozenie");
		Assert.Equal("Spell is not ready yet!", Gra.Tekst("Komunikat"));
		Gracz.Czekaj(0.5f);
		Assert.NotEqual(p.x, wrog.transform.position.x);

		Czar("Wybuch", wrog.gameObject);
		// No frame is stepped, so the explosion kills at once.
		Assert.False(wrog);
		Assert.Equal("54", Gra.Tekst("Czar2"));
	}
}
