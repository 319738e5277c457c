using UnityEngine;

[System.Serializable]//pozwala na zmianę w innspektorze
public class Interfejs : MonoBehaviour
{
	public int liczba; //numer spełniający warunek zamiany
	public GameObject ikony; //obietk do predefiniowania w inspektorze
	public GameObject budynek; //obietk do predefiniowania w inspektorze
	/// <summary>
	/// Static, so all icons share one flag and only one icon board is open at a time.
	/// </summary>
	public static bool widoczne = false; //czy tablica umiejetnosci sa na ekranie
	private bool ukonczono; //czy budowanie/rzucanie zaklecia dalo sie zakonczyc
	private Panel panel; //menu glowne, czynności graczy
	/// <summary>
	/// Hammer icons (below 8) share the Mlotek instance and book icons share Ksiega. Its zajete
	/// flag blocks a second pick from the same group.
	/// </summary>
	private Interfejs inter; //rozny skrypt w zaleznosci czy ma ikone mlotka czy ksiegi
	public bool ksiega; //czy obiekt jest ksiegą
	public int wieze; //ilosc wiez
	public bool zajete; //czy bedzie mozna kliknac jeszcze raz na ikone
	
	// Use this for initialization
	void Start () {
		panel = (Panel)GameObject.Find("Panel").GetComponent(typeof(Panel));
		if(liczba < 8){ //jezeli jest mlotkiem
			inter = (Interfejs)GameObject.Find("Mlotek").GetComponent(typeof(Interfejs));
		}else{ //jezeli ksiega
			inter = (Interfejs)GameObject.Find("Ksiega").GetComponent(typeof(Interfejs));
		}
	}
	// Update is called once per frame
	void Update () {
		int ilosc = Input.touchCount; //jezeli aktualne klikanie na ekran
		for(int i = 0; i < ilosc; i++){
			Touch touch = Input.GetTouch(i); //nazwa tablicy
			if(guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began) {	//jezeli jeden element sprawdza, czy nie kilka naraz dotkniec, gui jest wcisniety
				// -4..-1 are towers, 1..7 buildings, 8 and up spells, and 0 and -5 open the hammer
				// and book boards.
				if((liczba < 0 && liczba > -5) || (liczba > 0 && liczba <= 7)) {//jezeli jest to budynek/czar
					if(!inter.zajete){ //mozna wybrac tylko jeden naraz
						Buduj(); //ustawianie budynku
					}else{
						panel.komunikat.text = "First end building!"; //jezeli pod warunkiem ze obydwie zmienne sa prawdziwe
					}
				}
				// A spell picked while busy is ignored with no message.
				if(liczba >= 8 && !inter.zajete){ //jezeli jest to czar
					Zaklecie(); //zmiana ikon ksiegi
				}
				if(liczba == 0 || liczba == -5){ //jezeli Mlotek ma te wartosci to ksiega jest ksiegą
					Pulpit(); //wyswietlanie tablicy
				}
			}
		}
		// This runs in the same frame as the selecting tap, so that tap also reaches the placement
		// check.
		if(Input.touchCount > 0 && ukonczono){ //komunikat ze teraz mozna budowac czy kozystac z zaklecia
			if(liczba <= 7){ //zmiena ikony i tla w inspektorze od 0-7
				Budowanie(); //budowanie
			}else{
				RzucZaklecie(); //rzucanie zaklec, od 8-11
			}
		}
	}
	public void Pulpit(){//wyswietlanie tablicy
		if(!widoczne){ //jezeli nie jest widoczna
			Instantiate(ikony,new Vector2(0,0), Quaternion.identity); //tworzy tablice po wcisnieciu
			widoczne = true; //zmienna ze jest widoczna
			GameObject.Find ("Audio/klik").audio.Play ();//wlanczanie dzwieku
			if(liczba == -5){ //jezeli jest ksiega
				ksiega = true; //predefiniuje ze jest ksiega
			}
		}else{ //jezeli jest widoczna
			Ukryj();
		}
	}
	public void Budowanie(){
		int ilosc = Input.touchCount; //jezeli aktualne klikanie na ekran
		for(int i = 0; i < ilosc && ukonczono; i++){
			
			Vector3 dotyk = Input.GetTouch(i).position;
			// Touches within 90 pixels of the left or bottom edge never place anything.
			if((dotyk.x > 90) && (dotyk.y > 90)){
				Vector3 pozycja = Camera.main.ScreenToWorldPoint(dotyk); //ustawia pozycje na ekranie
				RaycastHit2D ray = Physics2D.Raycast(pozycja, Vector2.zero); //wysylana promien w miejsce wcisniecia przez gracza
				// A zero-length ray tests only the touched point, so any collider there blocks
				// building. The selection stays open for the next touch.
				if(ray.collider == null) {//jezeli to miejsce jest wolne
					//wieza straznicza i magiczna stawiane sa bez rotacji, reszta z rotacja 5
					if (liczba != -3 && liczba != -2) {
						// The Guard Tower (-3) and Magic Tower (-2) stand upright, and all others
						// are tilted 5 degrees.
						Instantiate (budynek, new Vector2 (pozycja.x, pozycja.y), Quaternion.Euler (0, 0, 5));//tworzy budynek po wcisnieciu
					} else {
						Instantiate (budynek, new Vector2 (pozycja.x, pozycja.y), Quaternion.identity);//tworzy budynek po wcisnieciu
					}
					// Resources were already taken in Buduj, so placing only clears the pending
					// state.
					ukonczono = false; //nie mozna zamienic obiektu
					inter.zajete = false; //mozna znowu wybac ten sam budynek
				} else {
					panel.komunikat.text = "Unavailable to build there!"; //jezeli to inny obiekt
				}
			}
		}
	}	
	public void RzucZaklecie(){
		int ilosc = Input.touchCount; //jezeli aktualne klikanie na ekran
		for(int i = 0; i < ilosc && ukonczono; i++){
			Vector3 dotyk = Input.GetTouch(i).position;
			if((dotyk.x > 90) && (dotyk.y > 90)){
				Vector3 pozycja = Camera.main.ScreenToWorldPoint(dotyk); //ustawia pozycje czaru na ekranie
				// Spell 8 is fired from the base toward the touch, and the others appear at the
				// touch itself.
				if(liczba == 8){ //jezeli dotyczy czaru powieszajacego zasieg
					Strzala(pozycja); //wlancza strzale
				} else {
					Instantiate (budynek, new Vector2 (pozycja.x, pozycja.y), Quaternion.identity); //jezeli dotyczy czaru zasieg, zamrozenia lub eksplozji
				}
				panel.Zaklecie(liczba); //ustawianie ikon i tekstu czaru
				ukonczono = false;
				inter.zajete = false;
			}
		}
	}	
	public void Zaklecie(){
		// czar0..czar3 being true means that spell is still recharging. Spells 8..11 map to them,
		// and any higher number counts as ready.
		if(liczba == 8 && panel.czar0){//jezeli czar nie jest gotowy
			panel.komunikat.text = "Skill is not ready yet!"; //jezeli nie jest wolny
		} else if(liczba == 9 && panel.czar1){ //jezeli czar nie jest gotowy
			panel.komunikat.text = "Spell is not ready yet!"; //jezeli nie jest wolny
		} else if(liczba == 10 && panel.czar2){ //jezeli czar nie jest gotowy
			panel.komunikat.text = "Spell is not ready yet!"; //jezeli nie jest wolny
		} else if(liczba == 11 && panel.czar3){ //jezeli czar nie jest gotowy
			panel.komunikat.text = "Spell is not ready yet!"; //jezeli nie jest wolny
		} else { 
			// Unlike buildings, nothing is paid when a spell is picked.
			inter.zajete = true; //mozna wybace
			ukonczono = true; //mozna uzyc czaru
		}
	}
	public void Buduj(){//obliczanie czy mozna postawic czy sie nie
		// This local hides the field and always reads the tower count from the Mlotek instance.
		int wieze = ((Interfejs)GameObject.Find("Mlotek").GetComponent(typeof(Interfejs))).wieze; //dostep do skryptu Interfejs wiec tu
		int zloto = 0, drewno = 0, mieszkaniec = 0; //koszty budowy
		if(liczba == -4){ //Scout Tower
			zloto = 20;drewno = 0;mieszkaniec = 0;
		}
		if(liczba == -3){ //Guard Tower
			zloto = 60;drewno = 50;mieszkaniec = 0;
		}
		if(liczba == -2){ //Magic Tower
			zloto = 100;drewno = 0;mieszkaniec = 2;
		}
		if(liczba == -1){ //Cannon Tower
			zloto = 120;drewno = 0;mieszkaniec = 2;
		}
		if(liczba == 1){ //Barracks
			zloto = 80;drewno = 0;mieszkaniec = 3;
		}
		if(liczba == 2){ //Barracks
			zloto = 120;drewno = 20;mieszkaniec = 6;
		}
		if(liczba == 3){ //Blacksmith
			zloto = 160;drewno = 200;mieszkaniec = 4;
		}
		if(liczba == 4){ //Sanctuary
			zloto = 340;drewno = 10;mieszkaniec = 3;
		}
		if(liczba == 5){ //Barracks
			zloto = 250;drewno = 140;mieszkaniec = 5;
		}
		if(liczba == 6){ //Workshop
			zloto = 220;drewno = 450;mieszkaniec = 10;
		}
		if(liczba == 7){ //Workshop
			zloto = 400;drewno = 300;mieszkaniec = 12;
		}
		if(panel.zloto >= zloto){ //jezeli ilosc zlota jest wieksza niz koszt
			if(panel.drewno >= drewno){ //jezeli ilosc drewna jest wieksza niz koszt
				// Food is not checked for the Scout and Guard towers (-4 and -3). For example, 8
				// of 10 used plus Barracks at 3 gives 11 and is refused.
				if(panel.mieszkancy + mieszkaniec <= panel.mieso || (liczba <= -3)){ //jezeli ilosc mieszkancow jest mniejsza jak koszt + tyle co masz
					// && binds tighter than ||, so the 5-tower limit applies only to the Scout
					// Tower (-4).
					if(wieze < 5 && liczba == -4 || liczba != -4){ //smietnik nie ma mozliwosci tworzenia dwoch
						// Cost is paid at selection, before a spot is chosen.
						panel.zloto = panel.zloto - zloto; //odejmowanie zlota
						panel.drewno = panel.drewno - drewno; //odejmowanie drewna
						panel.mieszkancy = panel.mieszkancy + mieszkaniec; //dodawanie mieszkancow
						panel.Surowce(); //ustawianie textu
						ukonczono = true; //mozliwosc postawienia
						inter.zajete = true; //mozliwosc wybrania buduynku
					}else{
						panel.komunikat.text = "Can't build more towers!"; //jezeli jest wiecej niz 5 wiez
					}
				}else{
					panel.komunikat.text = "Build more Farms!"; //jezeli zabraklo mięsa
				}
			}else{
				panel.komunikat.text = "Not enough lumber!"; //jezeli zabraklo drewna
			}
		}else{
			panel.komunikat.text = "Not enough gold!"; //jezeli zabraklo zlota
		}
	}
	//punkt dotyku i polozenie bazy, a nastepnie obliczanie kata na bokacja B
	public void Strzala(Vector3 dotyk){ //odpalania strzaly w wybranym kierunku
		Vector3 wieza = GameObject.Find ("Baza").transform.position; //pozycja bazy
		Vector3 temp = dotyk - wieza; //odeleglosc miedzy baza a miejscem dotknieciem
		//oblicza r dla wektora y,x, z rad robi to w stopnie
		float kat = Mathf.Atan2(temp.y, temp.x)*Mathf.Rad2Deg; //rad na stopnie
		Quaternion kwaternion = Quaternion.AngleAxis(kat, Vector3.forward); //Tworzy rotacje rotuj wzdluz osi z stopnie a i b (kwaternion) i obrocona w przestrzeni
		GameObject clone = (GameObject)Instantiate(budynek,new Vector2(wieza.x,wieza.y), Quaternion.identity); //Tworzy czar w miejscu bazy
		// Slerp clamps t to 1, so 360 simply applies the full target rotation.
		clone.transform.rotation = Quaternion.Slerp(clone.transform.rotation,kwaternion, 360); //odrotowanie czaru mozliwe 360 stopni pelna rotacja, zmieniać przez predefinicje
	}	
	public void Ukryj(){//chowanie tablicy
		// Boards are found by the EditorOnly tag and their clone names, so instantiated boards
		// must keep those names.
		foreach (GameObject obiekt in GameObject.FindGameObjectsWithTag("EditorOnly")) //szukanie wszystkich obierektow w wyznaczonej warstwie
		{
			if(obiekt.name == "Ikony(Clone)" || obiekt.name == "IkonyMagia(Clone)"){ //znalezienie tych obiektow o tej nazwie
				Destroy(obiekt); //usuniecie tych obiektow
			} 
		}
		widoczne = false; //zmienna ze ikony nie sa juz widoczne
		ksiega = false; //zmienna ze juz nie ma ksiegi
	}
}
