/*
 * Runs an enemy computer player: a coroutine spends gold and lumber every half second to place
 * structures, and Start also scatters defences whose number depends on the level. Start sets
 * poziom, the structure limit budowla and the three caps before the coroutine's first half-second
 * wait ends, so Buduj reads them already set. SzukanieBudowli picks a name into budynek, and Buduj
 * keeps that name until it can pay for it. On a purchase Buduj sets typ, and Losuj turns typ into
 * an x band and finds a spot spaced away from existing enemy structures. The counters, mieso and
 * produkcja are shared by these methods and change only on a purchase.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SI : MonoBehaviour
{

	public GameObject piechur;
	public GameObject jezdziec;
	public GameObject strzelec;
	public GameObject czarownik;
	public GameObject rycerz;
	public GameObject armata;
	public GameObject czolg;
	public GameObject kopalnia;
	public GameObject tartak;
	public GameObject farma;
	public GameObject wieza;
	public GameObject strzala;
	public GameObject magia;
	public GameObject dzialo;
	
	/// <summary>
	/// Count of enemy structures placed so far, starting at 1. Buduj stops once this equals
	/// budowla, and Losuj only accepts a spot that is far enough from at least this many
	/// structures.
	/// </summary>
	public int budynki = 1;
	private int budowla = 1;
	/// <summary>
	/// ITyp caps produkcja (mines, sawmills and farms). IITyp caps the summed czolg, rycerz,
	/// jezdziec and piechur counts. IIITyp caps the summed armata, czarownik and strzelec counts.
	/// </summary>
	private int ITyp;
	private int IITyp;
	private int IIITyp;
	
	private int typ;
	private int produkcja;
	private int poziom;
	
	private string budynek;
	
	/// <summary>
	/// Every per-kind count starts at 1, so ratio tests and cap sums count from 1. For example,
	/// kopalniaIlosc * 6 &lt;= budynki holds only once budynki reaches 6.
	/// </summary>
	private int piechurIlosc = 1;
	private int jezdziecIlosc = 1;
	private int strzelecIlosc = 1;
	private int czarownikIlosc = 1;
	private int rycerzIlosc = 1;
	private int armataIlosc = 1;
	private int czolgIlosc = 1;
	private int farmaIlosc =1;
	private int kopalniaIlosc = 1;
	private int tartakIlosc = 1;
	
	/// <summary>
	/// On each purchase mieso grows by that unit's upkeep. SzukanieBudowli picks a unit only while
	/// mieszkancy is at least mieso plus that upkeep.
	/// </summary>
	public int mieso;
	public int mieszkancy = 20;
	public float zloto = 100;
	public float drewno;

	public virtual void Start ()
	{
		StartCoroutine (Buduj());
		Wieze();
		poziom = PlayerPrefs.GetInt("poziom");

		// Example: Kamera.max 50 gives (50 - 20) * 2.4 = 72 structures, while levels 0 and 1 use
		// 9. The clamp of poziom to 6 comes afterwards, so szansa never exceeds 7.
		budowla = (int) ((Kamera.max - 20) * 2.4f);
		if(poziom <= 1) budowla = 9;
		if(poziom >= 6) poziom = 6;

		// With budowla 9: ITyp = (int)6.15 = 6, IITyp = (int)7.6 = 7, IIITyp = 6.
		ITyp = (int) (budowla * 0.35f + 3);
		IITyp = (int) (budowla * 0.4f + 4);
		IIITyp =(int) (budowla * 0.35f + 3);
		produkcja = tartakIlosc + kopalniaIlosc + farmaIlosc;
	}

	public virtual void Wieze()
	{
		// The number of defences is the level minus one, clamped to 0..13, and each one goes in a
		// different row.
		int ilosc = PlayerPrefs.GetInt("poziom") - 1;
		if(ilosc < 0) ilosc = 0;
		if(ilosc >= 13) ilosc = 13;

		float y = -3.5f;
		// Builds 14 row heights from -3.5 to 3.0 in steps of 0.5. Rows are drawn from 1..13 below,
		// so the -3.5 row is never used.
		float[] pozycje = new float[14];
		for(int i = 0; i < 14; i++)
		{
			pozycje[i] = y;
			y += 0.5f;
		}

		int[] wylosowane = new int[13];
		int licznik = 0;
		while(licznik < ilosc)
		{
			// The int overload excludes the maximum, giving 1..13. The zero-filled array can never
			// match these values, and a repeat is simply redrawn, so every row stays distinct.
			int numer = Random.Range(1, 14);
			int j;
			for(j = 0; j < 13; j++)
				if(wylosowane[j] == numer) break;

			if(j == 13)
			{
				wylosowane[licznik] = numer;
				licznik++;
			}
		}

		for(int i = 0; i < ilosc; i++)
		{
			// The first defence is wieza. After that, multiples of 3 get dzialo, other even
			// indices get magia and the rest get strzala: i = 1..6 gives strzala, magia, dzialo,
			// magia, strzala, dzialo.
			GameObject obiekt = strzala;
			if(i % 2 == 0) obiekt = magia;
			if(i % 3 == 0) obiekt = dzialo;
			if(i == 0) obiekt = wieza;
			Instantiate(obiekt, new Vector2(Random.Range(16f, 19f), pozycje[wylosowane[i]]), Quaternion.Euler(0, 0, 5));
		}
	}
	
	public virtual IEnumerator Buduj()
	{
		GameObject obiekt = null;
		while(true)
		{
			yield return new WaitForSeconds(0.5f);

			// A name stays in budynek until it is bought, so an unaffordable choice blocks the
			// queue and is retried every tick. A null choice matches no case, and a new pick is
			// made on the next tick.
			if(budynek == null) budynek = SzukanieBudowli();
			if(budynki == budowla)
			{
				break;
			}


			switch(budynek)
			{
			// Each case buys only when gold and lumber cover the price, and then adds that unit's
			// upkeep to mieso (farms add none). It also sets typ for Losuj: 1 for economy, 2 for
			// czolg, rycerz, jezdziec and piechur, 3 for armata, czarownik and strzelec.
			case "tartak" :
				if(zloto >= 100)
				{ 
					zloto -= 100;
					mieso += 2;
					obiekt = tartak; 
					tartakIlosc++;
					typ = 1;
				}
				break;
			case "kopalnia" :
				if(zloto >= 120)
				{ 
					zloto -= 120;
					mieso += 2;
					obiekt = kopalnia; 
					kopalniaIlosc++; 
					typ = 1;
				} 
				break;
			case "czolg" :
				if(zloto >= 400 && drewno >= 300)
				{ 
					zloto -= 400;
					drewno -= 300;
					mieso += 12;
					obiekt = czolg;  
					czolgIlosc ++; 
					typ = 2;
				}
				break;
			case "armata" :
				if(zloto >= 220 && drewno >= 450)
				{ 
					zloto -= 220;
					drewno -= 450;
					mieso += 10;
					obiekt = armata;  
					armataIlosc ++; 
					typ = 3;
				}
				break;
			case "rycerz":
				if(zloto >= 250 && drewno >= 140)
				{ 
					zloto -= 250;
					drewno -= 140;
					mieso += 5;
					obiekt = rycerz; 
					rycerzIlosc ++; 
					typ = 2;
				}
				break;
			case "czarownik" :
				if(zloto >= 340 && drewno >= 10)
				{ 
					zloto -= 340;
					drewno -= 10;
					mieso += 3;
					obiekt = czarownik; 
					czarownikIlosc ++;  
					typ = 3;
				}
				break;
			case "strzelec":
				if(zloto >= 160 && drewno >= 200)
				{ 
					zloto -= 160;
					drewno -= 200;
					mieso += 4;
					obiekt = strzelec;  
					strzelecIlosc ++;  
					typ = 3;
				}
				break;
			case "jezdziec" :
				if(zloto >= 120 && drewno >= 20)
				{  
					zloto -= 120;
					drewno -= 20;
					mieso += 6;
					obiekt = jezdziec;  
					jezdziecIlosc ++;  
					typ = 2;
				}
				break;
			case "piechur":
				if(zloto >= 80)
				{  
					zloto -= 80;
					mieso += 3;
					obiekt = piechur;  
					piechurIlosc ++;  
					typ = 2;
				}
				break;
			case "farma":
				if(zloto >= 60 && drewno >= 50)
				{  
					zloto -= 60;
					drewno -= 50;
					obiekt = farma;  
					farmaIlosc ++; 
					typ = 1;
				}
				break;				
			}
			if(obiekt != null)
			{
				// Losuj runs while budynek still holds the name, so a farm gets its smaller
				// spacing. budynek and obiekt are cleared only after this call.
				Instantiate(obiekt, Losuj() , Quaternion.Euler(0, 0, 5));
				budynki ++;
				budynek = null;
				obiekt = null;
				produkcja = tartakIlosc + kopalniaIlosc + farmaIlosc;
			}

		}

	}
	
	public virtual string SzukanieBudowli()
	{
		string budowla;

		// Economy comes first. A mine is picked while there is at most one per 6 structures,
		// otherwise a sawmill at most one per 15, and both only while produkcja is below ITyp.
		if(kopalniaIlosc * 6 <= budynki && ITyp > produkcja)  budowla = "kopalnia";
		else if(tartakIlosc * 15 <= budynki && ITyp > produkcja)  budowla = "tartak";
		else
			{
				// The int range excludes its top, so szansa is 1..poziom+1. Level 0 always gives 1
				// (piechur), and czolg needs level 6.
				int szansa = Random.Range(1,poziom+2);

			// Each unit branch needs its ratio to budynki (czolg 1 per 4, armata 1 per 3, piechur
			// 1 per 1, the rest 1 per 2) and room under its group cap. If there is not enough
			// housing for its upkeep, it falls back to farma while produkcja is below ITyp, and
			// otherwise to null.
			if(szansa == 7  && czolgIlosc * 4 <= budynki && IITyp > czolgIlosc + rycerzIlosc + jezdziecIlosc + piechurIlosc)
			{
				if(mieszkancy >= mieso + 12)  budowla = "czolg";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			} 
			else
			if(szansa == 6  && armataIlosc * 3 <= budynki && IIITyp > armataIlosc + czarownikIlosc + strzelecIlosc)
			{
				if(mieszkancy >= mieso + 10)  budowla = "armata";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			}
			else
			if(szansa == 5  && rycerzIlosc * 2 <= budynki && IITyp > czolgIlosc + rycerzIlosc + jezdziecIlosc + piechurIlosc)
			{
				if(mieszkancy >= mieso + 5)  budowla = "rycerz";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			}    
			else
			if(szansa == 4  && czarownikIlosc * 2 <= budynki && IIITyp > armataIlosc + czarownikIlosc + strzelecIlosc)
			{
				if(mieszkancy >= mieso + 3)  budowla = "czarownik";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			}  
			else
			if(szansa == 3  && strzelecIlosc * 2 <= budynki && IIITyp > armataIlosc + czarownikIlosc + strzelecIlosc)
			{
				if(mieszkancy >= mieso + 4)  budowla = "strzelec";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			}
			else
			if(szansa == 2  && jezdziecIlosc * 2 <= budynki && IITyp > czolgIlosc + rycerzIlosc + jezdziecIlosc + piechurIlosc)
			{
				if(mieszkancy >= mieso + 6)  budowla = "jezdziec";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			}
			else
			if(szansa == 1  && piechurIlosc <= budynki && IITyp > czolgIlosc + rycerzIlosc + jezdziecIlosc + piechurIlosc)
			{
				if(mieszkancy >= mieso + 3)  budowla = "piechur";
				else	if(ITyp > produkcja) budowla = "farma";
					else budowla = null;
			}
			else budowla = null;
			}

		return budowla;
	}

	public virtual Vector2 Losuj()
	{
	// Minimum distance to other enemy structures; a farm uses 1 instead.
	float odsuniecie = 1.7f;
	float minx = 0;
	float maxx = 0;

	// The x bands are measured over w = Kamera.max - 20: typ 1 spans 20..20+0.35w, typ 2 spans
	// 20+0.35w..20+0.75w, and typ 3 spans 20+0.75w..20+1.1w. With Kamera.max 50 these are
	// 20..30.5, 30.5..42.5 and 42.5..53.
	if(typ == 1)
		{
			minx = 20;
			maxx = (Kamera.max-20) * 0.35f + 20;
		}

	if(typ == 2)
		{
			minx = (Kamera.max-20) * 0.35f  + 20;
			maxx = (Kamera.max-20) * 0.75f  + 20;
		}

	if(typ == 3)
		{
			minx = (Kamera.max-20) * 0.75f  + 20;
			maxx = (Kamera.max-20) * 1.1f  + 20;
		}

	if(this.budynek == "farma") odsuniecie = 1;

	float miny = -3.5f;
	float maxy = 3;

	while(true)
	{
		// Random points are drawn again and again until at least budynki tagged structures with
		// these three names lie at least odsuniecie away. There is no limit on attempts.
		int oddalone = 0;
		Vector2 wektor = new Vector2(Random.Range(minx, maxx), Random.Range(miny, maxy));

		// The loop variable shadows the field, so the farm test above has to read the field
		// through this.
		foreach(GameObject budynek in GameObject.FindGameObjectsWithTag("Wrog") )
			if(budynek.name == "BudynekWroga" || budynek.name == "BazaWrog" || budynek.name == "BudowlaWroga")
		{
			float odleglosc = Vector2.Distance(budynek.transform.position, wektor);
			
			if(odleglosc >=  odsuniecie)
				oddalone ++;
		}
		
		if(oddalone >= budynki)
		{
			return wektor;
		}
	}
	}
}
