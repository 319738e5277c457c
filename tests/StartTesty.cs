/*
 * Checks that loading stage zero shows the tutorial text and starting resources, and that a later
 * stage with experience opens a menu and pauses time.
 */
using UnityEngine;
using Xunit;

public class StartTesty
{
	[Fact]
	public void EtapZeroWitaSamouczkiemIPokazujeSurowce()
	{
		Gra.Wczytaj(0);
		Assert.Equal("Welcome in\nKingdom Wars: Battlefield", Gra.Tekst("Samouczek"));
		Assert.Equal("100", Gra.Tekst("Zloto"));
		Assert.Equal("0", Gra.Tekst("Drewno"));
		Assert.Equal("0/20", Gra.Tekst("Mieso"));
	}

	[Fact]
	public void WyzszyEtapOtwieraMenuZExpIZatrzymujeGre()
	{
		Gra.Wczytaj(1, 50);
		// Unity names an instantiated prefab copy with the "(Clone)" suffix.
		Assert.Equal("EXP: 50", Gra.Tekst("Menu(Clone)/Exp"));
		Assert.Equal("STAGE: 1", Gra.Tekst("Menu(Clone)/Poziom"));
		Assert.Equal(0, Time.timeScale);
	}
}
