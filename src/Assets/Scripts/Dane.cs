using UnityEngine;

public class Dane : MonoBehaviour
{
	public int liczba; //numer ktory okresla funckje dla ktorej dotyczy ten skrypt
	private Kamera kamera; //skrypt odpowiadajacy za kamere

	// Use this for initialization
	void Start () {
		kamera = (Kamera)GameObject.Find ("Kamera").GetComponent (typeof(Kamera));
		// A missing "krew" key reads as 0 and shows ON. Any value other than 0 or 1 leaves the
		// text unchanged.
		if (liczba == 4) { //jezeli dotyczy krwi
			if (PlayerPrefs.GetInt ("krew") == 1) {
				guiText.text = "OFF";
			}
			if (PlayerPrefs.GetInt ("krew") == 0) {
				guiText.text = "ON";
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Every touch that begins on this text fires the action, so two fingers landing in the
		// same frame fire it twice.
		int ilosc = Input.touchCount; //ilosc aktualnych dotkniec ekranu, kazde jest jako osobna zmienna w tablicy
		Informacje informacje = null; //skrypt do zmiany jednostek/budynkow
		Ulepszenia ulepsz = null; //skrypt ulepszen
		for(int i = 0; i < ilosc; i++){
			Touch touch = Input.GetTouch(i); //pobiera aktualne dotkniecie
			
			if(guiText.HitTest(touch.position) && touch.phase == TouchPhase.Began) { //jezeli dotkniecie jest w buton oraz nastepuje odrazu wcisniecie
				// These lookups find the clone by name and only work while that panel is
				// instantiated. Without it the calls below fail.
				if(liczba == 5 || liczba == 6 || liczba == 7 || liczba == 8){//jezeli dotyczy zmiany jednostek/budynkow
					informacje = (Informacje)GameObject.Find ("Informacje(Clone)").GetComponent (typeof(Informacje));//znajduje skrypt do zmiany jednostek/budynkow
				}
				if(liczba == 10 || liczba == 11 || liczba == 12 || liczba == 13){//jezeli dotyczy ulepszen
					ulepsz = (Ulepszenia)GameObject.Find ("Ulepszenia(Clone)").GetComponent (typeof(Ulepszenia));//znajduje skrypt ulepszen
				}
				if(liczba == -1){ //wlaczanie menu
					kamera.MenuGlowne();
				}
				if(liczba == 0){ //wlaczanie gry
					kamera.Gra();
				}
				if(liczba == 1){ //informacje
					kamera.Informacje();
				}
				if(liczba == 2){ //opcje
					kamera.Opcje();
				}
				if(liczba == 3){ //wychodzenie z gry
					Application.Quit();
				}
				if(liczba == 4){ //wlaczanie/wylcaznie krwi
					Krew();
				}
				if(liczba == 5){ //wlaczanie budynkow
					informacje.Budynki();
				}
				if(liczba == 6){ //wlaczanie jednostek
					informacje.Jednostki();
				}
				if(liczba == 7){ //poprzednia jednoska
					informacje.Poprzedni();
				}
				if(liczba == 8){ //nastepna jednoska
					informacje.Nastepny();
				}
				if(liczba == 9){ //rozpoczecie ulepszen
					kamera.Ulepszenia();
				}
				if(liczba == 10){ //zmiana wartosci zdrowia
					ulepsz.Zdrowie();
				}
				if(liczba == 11){ //zmiana wartosci pancerza
					ulepsz.Pancerz();
				}
				if(liczba == 12){ //zmiana wartosci obrazen
					ulepsz.Obrazenia();
				}
				if(liczba == 13){ //zmiana wartosci odnawiania marany
					ulepsz.Odnowienie();
				}
			}
		}
	}
	public void Krew(){ //ustawianie textu
		// Only 1 switches back to 0, and any other stored value becomes 1.
		if(PlayerPrefs.GetInt ("krew") == 1){ //zmienianie wartosci krwi
			PlayerPrefs.SetInt ("krew",0);
			guiText.text = "ON";
		} else {
			PlayerPrefs.SetInt ("krew",1);
			guiText.text = "OFF";
			
			// Turning blood off also removes pools already on the field, meaning objects tagged
			// Respawn named "Plama(Clone)". Turning it on leaves the field as it is.
			foreach (GameObject obiekt in GameObject.FindGameObjectsWithTag("Respawn")) //szukanie kaluzy krwi
			{//jezeli wylaczona jest krew to wszystkie kaluze krwi zostaja usuniete
				if(obiekt.name == "Plama(Clone)"){
					Destroy(obiekt);
				}
			}
		}
	}
}
