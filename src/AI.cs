/*
 * Drives units and buildings of both sides from one component, choosing behaviour by the integer
 * type code liczba and the side flag wrogi. Start scales stats by difficulty from PlayerPrefs,
 * renames buildings so the base coroutines can find them, and launches looping coroutines for
 * targeting, walk animation, smoke, training and resource production. Each frame Update steers a
 * unit toward the nearest enemy ahead or the opposing base, while collisions and range checks set
 * stop and start WyprowadzonoAtak, whose cooldown gates attacks. Damage arrives through the
 * Zaatakowany methods, Strzala and Wybuch, and Zgon runs once to award points, update counters on
 * Panel, SI and Interfejs, and destroy the object.
 */
using UnityEngine;
using System.Collections;

public class AI : MonoBehaviour
{
	public float speed; //Szybkość poruszania się jednostki;
	public float zdrowie; //Ilość punktów zdrowia jednostki;
	/// <summary>
	/// Used as a damage multiplier, so a lower value means less damage taken; Start clamps it to at
	/// least 0.1.
	/// </summary>
	public float pancerz; //Wspólczynnik obrony;
	/// <summary>
	/// Seconds between attacks after Start halves it; WyprowadzonoAtak waits this long before
	/// clearing kolejnyAtak.
	/// </summary>
	public float predkoscAtaku;
	/// <summary>
	/// Distance to the current target at which units with liczba 3 or more stop and fire instead of
	/// walking.
	/// </summary>
	public float zasieg;
	/// <summary>
	/// True for the computer side: it targets objects tagged Player, walks toward Baza, faces 180
	/// degrees and reports to SI instead of Panel.
	/// </summary>
	public bool wrogi;
	/// <summary>
	/// Branches in the code: 0 to 6 are moving units, above 6 are buildings that train units, -1 is
	/// a base, -2 and -3 produce resources, -4 changes the population count and -5 changes a
	/// counter on Interfejs.
	/// </summary>
	public int liczba; // Typ budynku/jednostki;
	public GameObject pocisk;
	public GameObject wybuch;
	public GameObject kula;
	public GameObject kulaArmatnia;
	public GameObject miotacz;
	public GameObject dym;
	public GameObject jednostka;
	public GameObject pozostalosci;
	public GUIText tekst;
	Transform wrogaBaza;
	GameObject wrog;
	Quaternion cel;	//Kierunek w którym zwrócona jest jednostka/budynek;
	/// <summary>
	/// Set by a collision or by reaching range; the Stop coroutine clears it every 0.5 s so a
	/// halted unit walks again unless contact or range sets it anew.
	/// </summary>
	public bool stop;
	bool kolejnyAtak; //Czy jednostka może uderzyć;
	float x; //Zmienna używana przy tworzeniu jednostek przez baraki;
	Panel panel;
	bool zamrozony;
	bool martwy; //Czy śmierć została już obsłużona (kilka trafień w jednej klatce);
	float obrazenia = 1; //Energia ataku jednostek i budynków;
	SI si;
	
	public void Start () 
	{
		if(wrogi == false) //Zwiększenie statystyk obronnych na wyższych poziomach trudności;
		{
		// For example, zdrowie 100 with a stored zdrowie bonus of 0.3 becomes 130.
		zdrowie = zdrowie + (zdrowie * PlayerPrefs.GetFloat("zdrowie")); 
		pancerz = pancerz - (pancerz * PlayerPrefs.GetFloat("pancerz"));
		// With poziom 10 the damage factor becomes 1 + 10 * 0.016 = 1.16.
		obrazenia = obrazenia + obrazenia * PlayerPrefs.GetInt("poziom") * 0.016f;
		}
		if(wrogi == true) //Zwiększenie statystyk ataku wroga;
		{
		// With poziom 5 an enemy with 100 health gets 100 + 100 * 5 * 0.04 = 120, and armour 1
		// drops to 0.95 on the next line.
		zdrowie = zdrowie + (zdrowie * PlayerPrefs.GetInt("poziom") * 0.04f);
		pancerz = pancerz - (pancerz * PlayerPrefs.GetInt("poziom") * 0.01f); 
		obrazenia = obrazenia + obrazenia * PlayerPrefs.GetFloat("obrazenia"); 
		// Only enemy objects look up SI, so every later si access sits behind a wrogi == true
		// check.
		si = (SI)GameObject.Find("Panel").GetComponent(typeof(SI));
		}
	
		// Example: player armour 0.5 with a stored pancerz bonus of 0.9 gives 0.05, which is
		// raised to 0.1, so at least a tenth of each hit still lands.
		if(pancerz < 0.1f) pancerz = 0.1f; //Pancerz nie może zmniejszyć obrażeń o 100%;
		GameObject clone = null;
		
		if(liczba > 6 || liczba <= -1) //Usunięcie budynków z pod chmur;
		{
			// Buildings and bases get a depth from their height: y = 20 gives z = 20 * 0.1 - 4 =
			// -2, so higher objects sit further back.
			float y = transform.position.y * 0.1f - 4;
			Vector3 temp = transform.position;
			temp.z = y;
			transform.position = temp;
		}
		
		if(speed != 0) speed *= 2; // Prędkość animacji + fizyki;
		// Example: predkoscAtaku 2 becomes a 1 second cooldown.
		if(predkoscAtaku != 0) predkoscAtaku *= 0.5f;
		// The else binds to the inner wrogi check, so it runs only for an enemy base with liczba
		// -1.
		if(liczba == -1) if(wrogi == false) // Tworzenie jednostek serii;
			{
				// The coroutine waits 5 s before touching panel, so assigning panel on the next
				// line is still in time.
				StartCoroutine(TworzJednostki());
				panel = (Panel)GameObject.Find("Panel").GetComponent(typeof(Panel));
			}
			else
			{
				StartCoroutine(TworzJednostkiW());
				// Renamed so player units can find it with GameObject.Find in their own Start.
				gameObject.name = "BazaWrog";
			}
		
		if(liczba >= 0 && liczba <= 6) //Skrypty jednostek + animacja;		
		{
			if(wrogi == false) wrogaBaza = GameObject.Find("BazaWrog").transform;
			else
			{
				wrogaBaza = GameObject.Find("Baza").transform;
				cel = transform.rotation;
				// Enemy units are turned 180 degrees so they face the player side; FixedUpdate
				// keeps this rotation fixed.
				cel *= Quaternion.Euler(0, 0, 180);
				transform.rotation = cel;
			}
			// Each sound clone is parented to the unit so WystrzelPocisk and Atak can find it
			// later by its "(Clone)" name.
			if(liczba == 5) clone = (GameObject)Instantiate(GameObject.Find("Audio/dzialoStrzal1"),Vector2.zero, Quaternion.identity);
			if(liczba == 3) clone = (GameObject)Instantiate(GameObject.Find("Audio/kulaOgnia"),Vector2.zero, Quaternion.identity);
			if(liczba == 4) clone = (GameObject)Instantiate(GameObject.Find("Audio/dzialoStrzal3"),Vector2.zero, Quaternion.identity);
			if(liczba == 6) clone = (GameObject)Instantiate(GameObject.Find("Audio/kulaOgnia2"),Vector2.zero, Quaternion.identity);
			StartCoroutine(Stop());
			if(liczba == 0 || liczba == 2) 
			{
			// Melee units get two sword sounds; this first one is parented here and the second by
			// the shared line below.
			clone = (GameObject)Instantiate(GameObject.Find("Audio/uderzenieMiecz"),Vector2.zero, Quaternion.identity);
			clone.transform.parent = transform;
			clone = (GameObject)Instantiate(GameObject.Find("Audio/uderzenieMiecz2"),Vector2.zero, Quaternion.identity);
			}
			// clone is still null for liczba 1, which creates no sound, so the parenting skips
			// that type.
			if(liczba != 1) clone.transform.parent = transform;
			if(liczba == 1) StartCoroutine(RuchJ());
			// Types 0, 2 and 5 use the L/P walk frames, type 1 the LT/PT frames; 3, 4 and 6 have
			// no walk animation started.
			if(liczba < 3 || liczba == 5) StartCoroutine(Ruch());
			if(liczba == 6) StartCoroutine(Dym());
		}
		// Both branches belong to this outer test; the else binds to the wrogi check inside it.
		if(liczba > 6) // Skrypty budynków;
		if(wrogi == false) // Budynki po stronie gracza;
		{
			// TworzJednostki and TworzJednostkiW find training buildings by these names.
			gameObject.name = "BudynekGracza";
			x = 1;
		}
		else
		{
			gameObject.name = "BudynekWroga"; // Budynki po stronie komputera;
			x = -1; // W którym kierunku tworzyć jednostki;
		}
		// Player producers need panel for Produkuj and for the population change below.
		if(liczba <= -2 && wrogi == false)
		{
			panel = (Panel)GameObject.Find("Panel").GetComponent(typeof(Panel));
			if(liczba == -2 || liczba == -3) StartCoroutine(Produkuj());
			if(liczba == -4) 
			{
				panel.mieso = panel.mieso + 5;
				panel.Mieso();
			}
		}
		if(liczba <= -2 && wrogi == true)
		{
			gameObject.name = "BudowlaWroga";
			if(liczba == -2 || liczba == -3) StartCoroutine(Produkuj());
			// si was set earlier in Start because this object is on the enemy side.
			if(liczba == -4) si.mieszkancy = si.mieszkancy + 5; 
		}
		
		if(liczba == -5 && wrogi == false)
		{
			Interfejs inter = (Interfejs)GameObject.Find("Mlotek").GetComponent(typeof(Interfejs));
			// Zgon decrements the same counter, keeping it equal to the number of live objects of
			// this type.
			inter.wieze ++;
		}
	}

	public void Update ()
	{	
		float dist = 0;
		// Left at the origin if neither an enemy nor a base is found, so the unit would head
		// toward (0, 0).
		Vector2 cel = new Vector2();
		if(liczba >= 0 && liczba <= 6)
		{
			if(wrog)
			{
				dist = Vector2.Distance(wrog.transform.position, transform.position);
				// An enemy is chased only within 8 units and only if it is ahead: to the right for
				// the player side, to the left for the computer side.
				if(dist <= 8)
				if(wrogi == false && transform.position.x - wrog.transform.position.x < 0|| wrogi == true && transform.position.x - wrog.transform.position.x > 0) cel = wrog.transform.position;
			}
			
			
			// Any case that rejected the enemy above falls back to the opposing base, if it still
			// exists.
			if(!wrog || dist > 8 || wrogi == false && transform.position.x - wrog.transform.position.x >= 0 || wrogi == true && transform.position.x - wrog.transform.position.x <= 0)
			if(wrogaBaza != null) cel = wrogaBaza.transform.position;
			
			if(liczba >= 3)
			{
				// dist is recomputed against the chosen target, which may be the base rather than
				// wrog.
				dist = Vector2.Distance(transform.position, cel);
				if(dist <= zasieg) 
				{
				stop = true;
				if(kolejnyAtak == false && zamrozony == false) StartCoroutine(WyprowadzonoAtak());
				}
			}
			if(stop == false && zamrozony == false) 
			{
				transform.position = Vector2.MoveTowards(new Vector2(transform.position.x,transform.position.y), cel, speed*Time.deltaTime);
				// A stopped or frozen unit is made kinematic so pushes from other bodies cannot
				// move it.
				rigidbody2D.isKinematic = false;
			}
			else rigidbody2D.isKinematic = true;
		}
	}
	
	/// <summary>
	/// Returns the nearest opposing object ahead of this one, or null when none qualifies; squared
	/// distance is enough for comparison.
	/// </summary>
	public GameObject ZnajdzWroga()
	{
		GameObject[] wrogowie;
		
		if(wrogi == false) wrogowie = GameObject.FindGameObjectsWithTag("Wrog");
		else wrogowie = GameObject.FindGameObjectsWithTag("Player");
		
		GameObject najblizszy = null;
		float minDist = Mathf.Infinity;
		Vector3 pozycja = transform.position;
		foreach(GameObject wrog in wrogowie)
		{
			// Projectiles named Pocisk and objects behind this one are skipped, matching the ahead
			// test used in Update.
			if(wrog.name == "Pocisk" || wrogi == false && transform.position.x - wrog.transform.position.x > 0 || wrogi == true && transform.position.x - wrog.transform.position.x < 0) continue;
			
			Vector3 diff = wrog.transform.position - pozycja;
			float dist = diff.sqrMagnitude;
			if(dist < minDist)
			{
				najblizszy = wrog;
				minDist = dist;
			}
		}
		return najblizszy;
	}
	
	public void FixedUpdate()
	{
	if(liczba >= 0 && liczba <= 6)	
		{
			// Reasserts the facing every physics step so collisions cannot rotate the unit.
			if(wrogi == false) rigidbody2D.rotation = 0;
			else rigidbody2D.rotation = 180;
		}
	}

	public void OnCollisionStay2D(Collision2D other) //Sprawdzenie czy obiekt, z którym kolidujemy może otrzymać obrażenia, jeżeli tak zatrzymuje jednostkę i wyprowadza atak;
	{
	// Contacts with untagged objects, same-side objects, projectiles and GameController objects
	// are ignored, so only enemies stop the unit.
	if(other.gameObject.tag == "Untagged" || other.gameObject.tag == gameObject.tag || other.gameObject.name == "Pocisk" || other.gameObject.tag == "GameController") return;
	
	stop = true;
	// The kolejnyAtak cooldown makes a long contact deal damage once per cooldown, not once per
	// frame.
	if(kolejnyAtak == false && zamrozony == false)
		{
			StartCoroutine(WyprowadzonoAtak());
			// Melee damage goes straight to the touched object's AI; the call would fail if that
			// object has no AI component.
			if(liczba == 0) ((AI)other.gameObject.GetComponent(typeof(AI))).ZaatakowanyPiechur();
			if(liczba == 1) ((AI)other.gameObject.GetComponent(typeof(AI))).ZaatakowanyJezdziec();
			if(liczba == 2) ((AI)other.gameObject.GetComponent(typeof(AI))).ZaatakowanyRycerz();
			if(liczba == 6) ((AI)other.gameObject.GetComponent(typeof(AI))).ZaatakowanyCzolg2();
		}
	}
	
	/// <summary>
	/// Refreshes the target twice a second rather than every frame and releases stop so units
	/// resume walking.
	/// </summary>
	public IEnumerator Stop() //Ruch jednostek gracza w kierunku komputera i odwrotnie;
	{
		while(true)
		{
			wrog = ZnajdzWroga();
			stop = false;
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public IEnumerator WyprowadzonoAtak() // Atak z przerwami (niezależnie od zderzenia);
	{
		kolejnyAtak = true;
		// Melee types 0 and 2 play the swing animation, types 3 and up fire; type 1 only starts
		// the cooldown, its damage coming from the collision handler.
		if(liczba == 0 || liczba == 2) StartCoroutine(Atak());
		if(liczba >= 3) WystrzelPocisk();
		yield return new WaitForSeconds(predkoscAtaku);
		kolejnyAtak = false;
	}
	
//Funkcje zadające obrażenia wybranemu celowi;	
	public void ZaatakowanyPiechur()
	{
		// Example: obrazenia 1 and pancerz 0.5 take 5 * 1 * 0.5 = 2.5 health.
		zdrowie = zdrowie - (5 * obrazenia * pancerz); //Obrażenia zadane i zmniejszone o obronę;
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyJezdziec()
	{
		zdrowie = zdrowie - (10 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyStrzelec()
	{
		zdrowie = zdrowie - (15 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyCzarownik()
	{
		// Ignores armour, so every target takes the full 10 * obrazenia.
		zdrowie = zdrowie - (10 * obrazenia);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyArmata()
	{
		zdrowie = zdrowie - (15 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyRycerz()
	{
		zdrowie = zdrowie - (10 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyCzolg()
	{
		// Armour is counted at 1.5 times: pancerz 0.5 gives 40 * 1 * 0.75 = 30 damage.
		zdrowie = zdrowie - (40 * obrazenia *  (pancerz +( pancerz * 0.5f)));
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyCzolg2()
	{
		zdrowie = zdrowie - (10 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyWiezaSz()
	{
		zdrowie = zdrowie - (10 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	public void ZaatakowanyWiezaM()
	{
		// Like ZaatakowanyCzarownik this ignores armour.
		zdrowie = zdrowie - (15 * obrazenia);
		if(zdrowie <= 0) Zgon();
	}
	public void Strzala()
	{
		zdrowie = zdrowie - (24 * obrazenia * pancerz);
		if(zdrowie <= 0) Zgon();
	}
	
	//Wyłączenie jednostki (statycznie) na 2 sek.;
	public IEnumerator Zamrozenie()
	{
		// Update and OnCollisionStay2D both check this flag, so the unit neither moves nor starts
		// attacks until it clears.
		zamrozony = true;
		yield return new WaitForSeconds(2.1f);
		zamrozony = false;
	}
	
	public void Wybuch()
	{
		// Scaled by armour only, not by obrazenia.
		zdrowie -= 30 * pancerz;
		if(zdrowie <= 0) Zgon();
	}
	//Ulepszenie baraków (zwięszenie obrony i rozmiaru tworzonych jednostek);
	public void Ulepsz()
	{
		zdrowie = zdrowie + (zdrowie * 0.2f);
		// Lowering the multiplier lowers damage taken; the 0.1 floor from Start is not applied
		// again here.
		pancerz = pancerz - 0.05f;
		// Adds 10% of the current x and y scale, so repeated upgrades compound.
		transform.localScale = transform.localScale + new Vector3(transform.localScale.x * 0.1f, transform.localScale.y * 0.1f, 0);
	}
	
	//Obsługa śmierci;
	public void Zgon()
	{
		if(martwy) return;
		martwy = true;
		// Panel is looked up even on the enemy side because the base branch below needs it for the
		// end of the game.
		Panel pan = (Panel)GameObject.Find("Panel").GetComponent(typeof(Panel));
		if(wrogi == true) Punkty(); //Dodanie punktów doświadczenia do konta gracza;
		
		if(liczba == -1) //Koniec gry w przypadku wygranej i przegranej;
			if(wrogi == false) pan.Przegrana();
			else pan.Wygrana();
		
		// Volume falls 0.05 per unit of distance from the camera: 10 units gives 0.5, 20 or more
		// gives silence.
		float volume = 1 - Vector2.Distance(transform.position, GameObject.Find("Kamera").transform.position) * 0.05f; //Wyciszanie dźwięku na większej odległości;
		// The else binds to the inner type check, so the building sound also plays only when
		// volume is above zero.
		if(volume > 0)
		if(liczba >= 0 && liczba <= 6) ((Audio)GameObject.Find("Audio/krew").GetComponent(typeof(Audio))).Wlacz(volume); //Dźwięk krwi;
		else ((Audio)GameObject.Find("Audio/zniszczenieBudynku").GetComponent(typeof(Audio))).Wlacz(volume); //Dźwięk zniszczenia budynku;
		
		if(liczba == -4 && wrogi == false) //Odjęcie mieszkańców z puli;
		{
			pan.mieso = pan.mieso - 5;
			pan.Mieso();
		}
		if(liczba == -4 && wrogi == true) si.mieszkancy = si.mieszkancy - 5;
		// Every enemy building and base reduces the SI building count, matching the enemy
		// structures it tracks.
		if(liczba > 6 || liczba <= -1) if(wrogi == true) si.budynki --;  //Budynki tworzy komputer;
		if(liczba == -5 && wrogi == false)
		{
			Interfejs inter = (Interfejs)GameObject.Find("Mlotek").GetComponent(typeof(Interfejs));
			inter.wieze --;
		}
		
		// Units leave remains only when the krew setting is 0; buildings always do.
		if(PlayerPrefs.GetInt("krew") == 0 && liczba >= 0 && liczba <= 6)
		Instantiate(pozostalosci, new Vector3(transform.position.x, transform.position.y - 0.35f, 2), Quaternion.identity);
		if(liczba > 6 || liczba <= -1)
		Instantiate(pozostalosci, new Vector3(transform.position.x, transform.position.y - 0.35f, 2), Quaternion.identity);
		
		// Destroy comes last because the steps above still read this object's position and fields.
		Destroy(gameObject);
	}
	
	public void WystrzelPocisk() //Strzelanie jednstek sterowanych przez środowisko;
	{
		float volume = 1 - Vector2.Distance(transform.position, GameObject.Find("Kamera").transform.position) * 0.05f;
		// Clamped so a distant shot plays silently instead of passing a negative volume.
		if(volume < 0) volume = 0;
		float height = 0.04f;
		float side = 0;
		if(liczba == 5) //Strzelanie armaty i dźwięki (procedury tworzenia prawie takie same dla wszystkich jednostek);
		{
			// side mirrors the muzzle offset so shots spawn in front of the unit on either side.
			if(wrogi == false) side = 0.35f;
			if(wrogi == true) side = -0.35f;
			Instantiate(wybuch, new Vector3(transform.position.x + side, transform.position.y + height, -0.02f), Quaternion.identity);
			GameObject clone = (GameObject)Instantiate(pocisk, new Vector3(transform.position.x + side, transform.position.y + height, -0.01f), Quaternion.identity);
			((Pocisk)clone.GetComponent(typeof(Pocisk))).Strzelec();
			((Audio)transform.Find("dzialoStrzal1(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
		}
		if(liczba == 3)
		{
			height = 0.09f;
			if(wrogi == false) side = 0.13f;
			if(wrogi == true) side = -0.13f;
			GameObject clone = (GameObject)Instantiate(kula, new Vector3(transform.position.x + side, transform.position.y + height, -0.01f), Quaternion.identity);
			((Pocisk)clone.GetComponent(typeof(Pocisk))).Czarownik();
			// Fireballs from this type are shrunk to 0.6 of their prefab size.
			clone.transform.localScale = new Vector2(0.6f,0.6f);
			((Audio)transform.Find("kulaOgnia(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
		}
		if(liczba == 4)
		{
			height = 0.13f;
			if(wrogi == false) side = 0.84f;
			if(wrogi == true) side = -0.84f;
			Instantiate(wybuch, new Vector3(transform.position.x + side, transform.position.y + height, -0.02f), Quaternion.identity);
			GameObject clone = (GameObject)Instantiate(kulaArmatnia, new Vector3(transform.position.x + side, transform.position.y + height, -0.01f), Quaternion.identity);
			((Pocisk)clone.GetComponent(typeof(Pocisk))).Armata();
			((Audio)transform.Find("dzialoStrzal3(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
		}
		if(liczba == 6)
		{
		height = 0.5f;
			if(wrogi == false) side = 0.427f;
			if(wrogi == true) side = -0.427f;
			GameObject clone = (GameObject)Instantiate(miotacz, new Vector3(transform.position.x + side, transform.position.y + height, -0.03f), Quaternion.identity);
			((Pocisk)clone.GetComponent(typeof(Pocisk))).Czolg();
			((Audio)transform.Find("kulaOgnia2(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
		}
	}
	
		/// <summary>
		/// Every 0.2 s puts two smoke puffs behind the unit, on the side opposite its facing.
		/// </summary>
		public IEnumerator Dym() // Dym wypuszczany przez miotacz ognia;
	{
		while(true)
		{
			if(wrogi == false)
		{
			Instantiate(dym, new Vector3(transform.position.x - 0.95f, transform.position.y + 0.57f, -0.01f), Quaternion.identity);
			Instantiate(dym, new Vector3(transform.position.x - 0.75f, transform.position.y + 0.71f, 0.01f), Quaternion.identity);
		}
		else
		{
			Instantiate(dym, new Vector3(transform.position.x + 0.95f, transform.position.y + 0.57f, -0.01f), Quaternion.identity);
			Instantiate(dym, new Vector3(transform.position.x + 0.75f, transform.position.y + 0.71f, 0.01f), Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		}
	}
	
	public IEnumerator TworzJednostki() // Tworzenie jednostek gracza przez budynek serca drzewa;
	{
		while(true)
		{
			// Waits first, so one tick happens 5 s after start and every 5 s after that.
			yield return new WaitForSeconds(5);
			panel.zloto = panel.zloto + 15;
			panel.Surowce();
			GameObject[] gracze = GameObject.FindGameObjectsWithTag("Player");
			// Every player training building trains one unit per tick, so unit output grows with
			// the number of buildings.
			for(int i = 0; i < gracze.Length; i ++) if(gracze[i].name == "BudynekGracza") ((AI)gracze[i].GetComponent(typeof(AI))).Trenuj();
		}
	}
		public IEnumerator TworzJednostkiW() // Tworzenie jednostek komputera przez budynek serca drzewa;
	{
		while(true)
		{
			yield return new WaitForSeconds(5);
			// With poziom 5 the computer gains 12 + 5 * 0.4 = 14 gold and 14 wood per tick.
			si.zloto = si.zloto + (12 + PlayerPrefs.GetInt("poziom") * 0.4f);
			si.drewno = si.drewno + (12 + PlayerPrefs.GetInt("poziom") * 0.4f);
			GameObject[] gracze = GameObject.FindGameObjectsWithTag("Wrog");
			for(int i = 0; i < gracze.Length; i ++) if(gracze[i].name == "BudynekWroga") ((AI)gracze[i].GetComponent(typeof(AI))).Trenuj();	
		}
	}
	
	public void Trenuj() // Trenowanie jednostki (tworzenie jej w konkretnym miejscu);
	{
		// x is 1 for the player and -1 for the computer, so the unit appears one unit in front of
		// the building.
		Instantiate(jednostka, new Vector2(transform.position.x + x, transform.position.y), Quaternion.identity);
	}
	
	public IEnumerator Produkuj() // Produkcja surowców przez zabudowania;
	{
		while(true)
		{
			// Every 2 s a producer adds one resource; the enemy gets 5 + poziom * 0.2, so poziom
			// 10 gives 7.
			yield return new WaitForSeconds(2);
			if(wrogi == false)
			{
				if(liczba == -2) panel.DodajZloto();
				if(liczba == -3) panel.DodajDrewno();
			}
			else
			{
				// Operator precedence makes this si.zloto + 5 + poziom * 0.2, the same value as
				// adding the bonus as one sum.
				if(liczba == -2) si.zloto = si.zloto + 5 + (PlayerPrefs.GetInt("poziom") * 0.2f);
				if(liczba == -3) si.drewno = si.drewno + 5 + (PlayerPrefs.GetInt("poziom") * 0.2f);
			}
		}
	}
	
	public void Punkty() //Tworzenie tekstu i dodanie punktów;
	{
	Vector3 kam = GameObject.Find("Kamera").transform.position;
		int punkty;
		// Units earn 6 * (liczba + 1): type 3 gives 24; types 2 and 5 are overridden below to 32
		// and 18.
		if(liczba >= 0 && liczba <= 6) punkty = 6 * (liczba + 1);
		else punkty = 50; // ustawienie domyślnej ilość punktów przez budynki;
  		if(liczba == -1) punkty = 200;
		if(liczba == 2) punkty = 32;
		if(liczba == 5) punkty = 18;
		// Converts the offset from the camera into 0..1 screen coordinates: 9 units right of the
		// camera gives x = 0.5 + 9 / 18 = 1.0.
		GUIText text = (GUIText)Instantiate(tekst, new Vector2(0.5f + (transform.position.x - kam.x)/ 18, 0.5f + (transform.position.y - kam.y)/ 10),Quaternion.identity);
		text.text = "+" + punkty + "EXP";
		// The stored total is read and written back, so points accumulate across deaths and
		// sessions.
		punkty = punkty + PlayerPrefs.GetInt("punkty");
		PlayerPrefs.SetInt("punkty", punkty);
	}
	
	public IEnumerator Atak() // Wyprowadzanie ataku przez jednostki piechot i rycerzy;
	{
		float volume = 1 - Vector2.Distance(transform.position, GameObject.Find("Kamera").transform.position) * 0.05f; //Zgrana z odległoscią głośność;
			if(volume > 0)
			{
			// The integer Random.Range excludes its upper bound, so losuj is 1 or 2 and each sword
			// sound is equally likely.
			int losuj = Random.Range(1,3);
				if(losuj == 1) ((Audio)transform.Find("uderzenieMiecz(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
				else ((Audio)transform.Find("uderzenieMiecz2(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
			}
			// The swing steps R, R2, R3, R4 and back, about 0.2 s in total, ending with R shown
			// again.
			transform.Find("R").renderer.enabled = false; // koniec animacji ruchu i rozpoczęcie animacji ataku ciąg dalszy poniżej;
			transform.Find("R2").renderer.enabled = true;
			yield return new WaitForSeconds(0.035f);
			transform.Find("R2").renderer.enabled = false;
			transform.Find("R3").renderer.enabled = true;
			yield return new WaitForSeconds(0.035f);
			transform.Find("R3").renderer.enabled = false;
			transform.Find("R4").renderer.enabled = true;
			yield return new WaitForSeconds(0.06f);
			transform.Find("R4").renderer.enabled = false;
			transform.Find("R3").renderer.enabled = true;
			yield return new WaitForSeconds(0.035f);
			transform.Find("R3").renderer.enabled = false;
			transform.Find("R2").renderer.enabled = true;
			yield return new WaitForSeconds(0.035f);
			transform.Find("R2").renderer.enabled = false;
			transform.Find("R").renderer.enabled = true;
	}

	/// <summary>
	/// Loops a six-step 0.6 s walk cycle, stepping L and P through frames 1 to 4 and back, so
	/// exactly one frame of each is visible at a time.
	/// </summary>
	public IEnumerator Ruch() // Animacja ruchu jednostek;
	{
		while(true)
		{
		transform.Find("L").renderer.enabled = false;
		transform.Find("L2").renderer.enabled = true;
		transform.Find("P").renderer.enabled = false;
		transform.Find("P2").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("L2").renderer.enabled = false;
		transform.Find("L3").renderer.enabled = true;
		transform.Find("P2").renderer.enabled = false;
		transform.Find("P3").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("L3").renderer.enabled = false;
		transform.Find("L4").renderer.enabled = true;
		transform.Find("P3").renderer.enabled = false;
		transform.Find("P4").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("L4").renderer.enabled = false;
		transform.Find("L3").renderer.enabled = true;
		transform.Find("P4").renderer.enabled = false;
		transform.Find("P3").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("L3").renderer.enabled = false;
		transform.Find("L2").renderer.enabled = true;
		transform.Find("P3").renderer.enabled = false;
		transform.Find("P2").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("L2").renderer.enabled = false;
		transform.Find("L").renderer.enabled = true;
		transform.Find("P2").renderer.enabled = false;
		transform.Find("P").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		}
	}
	
	/// <summary>
	/// Same ping-pong cycle as Ruch, using the LT and PT frames.
	/// </summary>
	public IEnumerator RuchJ() // Animaca konnych jednostek;
	{
		while(true)
		{
		transform.Find("LT").renderer.enabled = false;
		transform.Find("LT2").renderer.enabled = true;
		transform.Find("PT").renderer.enabled = false;
		transform.Find("PT2").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("LT2").renderer.enabled = false;
		transform.Find("LT3").renderer.enabled = true;
		transform.Find("PT2").renderer.enabled = false;
		transform.Find("PT3").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("LT3").renderer.enabled = false;
		transform.Find("LT4").renderer.enabled = true;
		transform.Find("PT3").renderer.enabled = false;
		transform.Find("PT4").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("LT4").renderer.enabled = false;
		transform.Find("LT3").renderer.enabled = true;
		transform.Find("PT4").renderer.enabled = false;
		transform.Find("PT3").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("LT3").renderer.enabled = false;
		transform.Find("LT2").renderer.enabled = true;
		transform.Find("PT3").renderer.enabled = false;
		transform.Find("PT2").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		transform.Find("LT2").renderer.enabled = false;
		transform.Find("LT").renderer.enabled = true;
		transform.Find("PT2").renderer.enabled = false;
		transform.Find("PT").renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		}
	}
}
