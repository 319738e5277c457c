using UnityEngine;

/// <summary>
/// Shows stats for one of 14 buildings (index 0-13) or 7 units (0-6). It also enables the matching
/// sprite among the children of "Budynki".
/// </summary>
public class Informacje : MonoBehaviour
{
	public GUIText tekst; //zmienna w inspektorze na obiekt z tekstem
	/// <summary>
	/// Starts false, so the view opens on building 0.
	/// </summary>
	private bool jednostka; //ustawienie na false to Budynki, true to Jednostki
	private int liczba; //okresla ktory budynek/jednostka jest wyswietlany
	private Transform kamera; //pozycja kamery
	private GameObject obiekt;

	// Use this for initialization
	void Start () {
		kamera = GameObject.Find ("Kamera").transform; //znalezienie transformu kamery
		Transform budynek = transform.Find ("Budynki"); //znalezienie budynku w przestrzeni obiektu Informacji
		// Moves the sprites to 6 units left of the camera, keeping y and z.
		budynek.position = new Vector3(kamera.position.x-6,budynek.position.y,budynek.position.z);//ustawienie budynku poza polem gry, chowany za kamere

		Tekst(); // ustawianie textu
	}
	public void Budynki(){ //wlaczanie budynkow
		jednostka = false; //wylaczanie zmiennej jednostka
		// The index resets on each mode switch, so a building index above 6 never carries into the
		// unit list.
		liczba = 0; //ustawienie piewszego budynku
		Tekst();
	}
	public void Jednostki(){ //wlaczanie jednoski
		jednostka = true;//wlaczanie zmiennej jednostka
		liczba = 0;//ustawienie pierwszej jednostki
		Tekst();
	}
	/// <summary>
	/// Both branches share the lower bound 0, and only one can run because jednostka is either true
	/// or false.
	/// </summary>
	public void Poprzedni(){ //zmiana na poprzedni budynek/jednostke
		if (jednostka && liczba > 0) //zmiana jednostka
			liczba--;
		if (!jednostka && liczba > 0) //zmiana budynek
			liczba--;
		Tekst();
	}
	/// <summary>
	/// The bounds 6 and 13 must match the last case of each switch below. A higher index would
	/// leave the empty defaults and hide every sprite.
	/// </summary>
	public void Nastepny(){ //zmiana na nastepny budynek/jednostke
		if (jednostka && liczba < 6) //zmiana jednostka
			liczba++;
		if (!jednostka && liczba < 13) //zmiana budynek
			liczba++;
		Tekst();
	}
	public void Tekst(){ //ustawianie i tworzenie textu
		// In building mode cena1 is gold, cena2 lumber and utrzymanie food. In unit mode cena1 and
		// cena2 hold attack and movement speed.
		string nazwa = "", cena1 = "", cena2 = "", utrzymanie = "", tworzenie = ""; //parametry textu
		int hp = 0, pancerz = 0, dmg = 0; //parametry textu do obliczenia z ulepszeniami
		string anim = ""; //zmienna do ktorej jest przypisywany dany budynek/jednostka
		string umiejeteczka = ""; //zmienna do ktorej jest przypisywany tekst umiejetnosci

		if (!jednostka) { //jezeli ta wartosc jest prawdziwa, wyswietlane sa dane budynkow		
			switch(liczba){ //piewszy budynek
			case 0: //koszary z piechotą
				nazwa = "Barracks"; //nazwa budynku
				// These prices are only shown here. The amounts actually charged are set in
				// Interfejs.Buduj and must be changed there too.
				cena1 = "80";
				cena2 = "-"; //cena w drewnie
				utrzymanie = "3";
				hp = 75; //wytrzymalosc budynku
				pancerz = 16;
				tworzenie = "Footman"; //wyswietlany obiekt
				anim = "KoszaryCz"; //zmienna do ktorej jest przypisywany dany budynek
				break;
			case 1: //koszary z kawaleria
				nazwa = "Barracks";
				cena1 = "120";
				cena2 = "20";
				utrzymanie = "6";
				hp = 100;
				pancerz = 16;
				tworzenie = "Knight";
				anim = "KoszaryCz";
				break;
			case 2: //kuznia
				nazwa = "Blacksmith";
				cena1 = "160";
				cena2 = "200";
				utrzymanie = "4";
				hp = 60;
				pancerz = 24;
				tworzenie = "Rifleman";
				anim = "KuzniaCz";
				break;
			case 3: //wieza maga
				nazwa = "Sanctum";
				cena1 = "340";
				cena2 = "10";
				utrzymanie = "3";
				hp = 50;
				pancerz = 14;
				tworzenie = "Wizard";
				anim = "SanktuariumCz";
				break;
			case 4: //koszary z infantrymenami
				nazwa = "Barracks";
				cena1 = "250";
				cena2 = "140";
				utrzymanie = "5";
				hp = 90;
				pancerz = 16;
				tworzenie = "Infantryman";
				anim = "KoszaryCz";
				break;
			case 5: //zgrzytownia - armaty
				nazwa = "Workshop";
				cena1 = "220";
				cena2 = "450";
				utrzymanie = "10";
				hp = 65;
				pancerz = 20;
				tworzenie = "Cannon";
				anim = "WarsztatCz";
				break;
			case 6: //zgrzytownia - czolgi
				nazwa = "Workshop";
				cena1 = "400";
				cena2 = "300";
				utrzymanie = "12";
				hp = 100;
				pancerz = 20;
				tworzenie = "Tank";
				anim = "WarsztatCz";
				break;
			case 7: //kopalnia
				nazwa = "Gold Mine";
				cena1 = "120";
				cena2 = "-";
				utrzymanie = "2";
				hp = 90;
				pancerz = 6;
				tworzenie = "Gold";
				anim = "Kopalnia";
				break;
			case 8: //tartak
				nazwa = "Lumbermill";
				cena1 = "100";
				cena2 = "-";
				utrzymanie = "2";
				hp = 90;
				pancerz = 6;
				tworzenie = "Lumber";
				anim = "TartakCz";
				break;
			case 9: //farma
				nazwa = "Farm";
				cena1 = "60";
				cena2 = "50";
				utrzymanie = "2";
				hp = 30;
				pancerz = 6;
				tworzenie = "Food";
				anim = "FarmaCz";
				break;
			case 10: //wieza zwiadowcza
				nazwa = "Scout Tower";
				cena1 = "20";
				cena2 = "-";
				utrzymanie = "-";
				hp = 120;
				pancerz = 6;
				tworzenie = "-";
				anim = "WiezaCz";
				break;
			case 11: //wierza strażnicza
				nazwa = "Guard Tower";
				cena1 = "50";
				cena2 = "-";
				utrzymanie = "-";
				hp = 140;
				pancerz = 6;
				tworzenie = "-";
				anim = "WiezaSzCz";
				break;
			case 12: //wieza magiczna
				nazwa = "Magic Tower";
				cena1 = "60";
				cena2 = "30";
				utrzymanie = "-";
				hp = 180;
				pancerz = 8;
				tworzenie = "-";
				anim = "WiezaMCz";
				break;
			case 13: //wieza dziala
				nazwa = "Cannon Tower";
				cena1 = "120";
				cena2 = "70";
				utrzymanie = "-";
				hp = 180;
				pancerz = 14;
				tworzenie = "-";
				anim = "WiezaDzCz";
				break;
			}
			// Health grows by the stored fraction and is truncated. For example, hp 75 with
			// zdrowie 0.2 gives 90, and hp 15 with 0.1 gives 16.5, shown as 16.
			hp = (int)(hp + hp*PlayerPrefs.GetFloat("zdrowie")); //wybrane zdrowie + ulepszenia/kupienia na nowo
			// Armor shrinks by the stored fraction. For example, 16 with pancerz 0.25 gives 12.
			pancerz = (int)(pancerz - pancerz*PlayerPrefs.GetFloat("pancerz")); //wybrany pancerz mniej ulepszenia/kupienia na nowo

			tekst.text = nazwa+"\nGold: "+cena1+"\nLumber: "+cena2+"\nFood: "+utrzymanie+"\nHealth: "+hp+"\nArmor: "+pancerz+ //wyswietlanie textu budynku
					"\nCreate: "+tworzenie; //budynek tworzacy jednostke + umiejetnoski budynku
		}else{//wietrzony jest text jednostek
			switch(liczba){ //pierszy wybrana jenostka
			case 0: //piechota
				nazwa = "Footman"; //nazwa jednostki
				hp = 15; //zdrowie jednostki
				pancerz = 6;
				dmg = 5;
				cena1 = "1"; //szybkosc ataku
				cena2 = "2"; //szybkosc poruszania
				umiejeteczka = "-";
				anim = "Piechur"; //zmienna do ktorej jest przypisywany dany budynek
				break;
			case 1: //kawaleria
				nazwa = "Knight";
				hp = 40;
				pancerz = 6;
				dmg = 10;
				cena1 = "1.2";
				cena2 = "4";
				umiejeteczka = "-";
				anim = "Jezdziec";
				break;
			case 2: //strzelcy
				nazwa = "Rifleman";
				hp = 15;
				pancerz = 2;
				dmg = 15;
				cena1 = "2";
				cena2 = "2";
				umiejeteczka = "-";
				anim = "Strzelec";
				break;
			case 3: //czarownik
				nazwa = "Wizard";
				hp = 25;
				pancerz = 0;
				dmg = 10;
				cena1 = "1.5";
				cena2 = "2";
				umiejeteczka = "100% armor penetration"; //kary trafienie w vulnerable
				anim = "CzarownikCz";
				break;
			case 4: //infantrymeni
				nazwa = "Infantryman";
				hp = 50;
				pancerz = 14;
				dmg = 10;
				cena1 = "1.4";
				cena2 = "2";
				umiejeteczka = "-";
				anim = "Rycerz";
				break;
			case 5: //armaty
				nazwa = "Cannon";
				hp = 8;
				pancerz = 5;
				dmg = 15;
				cena1 = "3";
				cena2 = "1";
				umiejeteczka = "Damage arena";//dodatkowe obrazenia otaczajacym przeciwnikom
				anim = "Armata";
				break;
			case 6: //czolgi
				nazwa = "Tank";
				hp = 80;
				pancerz = 20;
				dmg = 10;
				cena1 = "0.05";
				cena2 = "0.8";
				umiejeteczka = "Flamethrower(40dmg)";//dmg umiejetnosci
				anim = "Czolg";
				break;
			}
			hp = (int)(hp + hp*PlayerPrefs.GetFloat("zdrowie")); //wybrane zdrowie + ulepszenia/kupienia na nowo
			pancerz = (int)(pancerz - pancerz*PlayerPrefs.GetFloat("pancerz")); //wybrany pancerz mniej ulepszenia/kupienia na nowo
			// Damage is scaled like health: 5 with obrazenia 0.5 gives 7.5, shown as 7.
			dmg = (int)(dmg + dmg*PlayerPrefs.GetFloat("obrazenia")); //wybrane obrazenia + obrazenia * ulepszenia/kupienia na nowo
			tekst.text = nazwa+"\nHealth: "+hp+"\nArmor: "+pancerz+"\nDamage: "+dmg+ //wyswietlanie textu jednostki
					"\nAttack Speed: "+cena1+"\nMovment Speed: "+cena2+"\nAbilities:\n"+umiejeteczka;
		}
		// Buildings and units share the sprites under "Budynki". Only the child named exactly anim
		// is shown, and every child needs a renderer.
		for(int i=0; i < transform.Find ("Budynki").childCount;i++){ //wlanczanie/wylaczanie budynkow
			if(transform.Find ("Budynki").GetChild(i).gameObject.name == anim){ //wlaczanie danego budynku
				transform.Find ("Budynki").GetChild(i).gameObject.renderer.enabled = true;
			}else{
				transform.Find ("Budynki").GetChild(i).gameObject.renderer.enabled = false;//wylaczanie budynkow niepotrzebnych
			}
		}
	}
}
