using UnityEngine;
using System.Collections;

public class Czar : MonoBehaviour
{
	public int liczba; //numer ktory okresla ktorego czaru dotyczy ten skrypt
	
	// Use this for initialization
	void Start(){
		float f;
		// Only x and y count in the camera distance below, so moving to z -4.9 does not change the
		// volume.
		transform.position = new Vector3(transform.position.x,transform.position.y,-4.9f);//ustawienie w tyl gry, by sie nie nakladaly na jednostki

		if(liczba == 0){ //jezeli czar jest zamrazajacy
			// Volume falls 0.05 per world unit. A distance of 10 gives 0.5, and from 20 on f is 0
			// or less and no sound plays.
			f = 1-(Vector2.Distance(transform.position,GameObject.Find("Kamera").transform.position)*0.05f); //oblicza odleglosc od kamery, by muc ustawic glosnosc dziwku, innaczej dzwiek jest slyszany pod kazdym katem ekranu
			if(f > 0){//jezeli jednoska jest w zasiegu kamery, glosnosc jest wieksza od 0
				GameObject.Find("Audio/lod").GetComponent<Audio>().Wlacz(f); //wlacza dzwiek uderzenia lodu
			}
		}	
		if(liczba == 1){ //jezeli czar jest eksplodujący
			transform.localScale = new Vector2(0.2f,0.2f); //ustawia rozmiar czaru

			f = 1-(Vector2.Distance(transform.position,GameObject.Find("Kamera").transform.position)*0.05f);//oblicza odleglosc od kamery, by muc ustawic glosnosc dziwku, innaczej dzwiek jest slyszany pod kazdym katem ekranu
			if(f > 0){ //jezeli jednoska jest w zasiegu kamery, glosnosc jest wieksza od 0
				GameObject.Find("Audio/eksplozja").GetComponent<Audio>().Wlacz(f); //wlacza dzwiek uderzenia eksplazji
			}
		}
		if(liczba == 2){ //jezeli czar jest powiekszajacy
			transform.localScale = new Vector2(0.1f,0.1f);//ustawia rozmiar czaru
		}
		if(liczba == 3){
			f = 1-(Vector2.Distance(transform.position,GameObject.Find("Kamera").transform.position)*0.05f);//oblicza odleglosc od kamery, by muc ustawic glosnosc dziwku, innaczej dzwiek jest slyszany pod kazdym katem ekranu
			if(f > 0){//jezeli jednoska jest w zasiegu kamery, glosnosc jest wieksza od 0
				GameObject.Find("Audio/strzala").GetComponent<Audio>().Wlacz(f); //wlacza dzwiek strzaly
			}
		}
		StartCoroutine (Zniszcz ()); //uruchomienie coroutine
	}
	// Update is called once per frame
	void Update(){
		float skala = 0;
		if(liczba == 1){
			// Growth is added each frame and scaled by timeScale, so it stops while the game is
			// paused. Type 1 starts at 0.2 and reaches 4.2 after 10 frames at timeScale 1.
			skala = 0.4f*Time.timeScale;//zmienia wielkosc czaru eksplodującego, zaleznie od szybkosci upływania czasu w grze
		}
		if(liczba == 2){
			skala = 0.2f*Time.timeScale;//zmienia wielkosc czaru powiekszającego, zaleznie od szybkosci upływania czasu w grze
		}	
		if(skala != 0){
			transform.localScale = transform.localScale + (Vector3)new Vector2(skala,skala);//zmienia wielkosc czaru, eksplodującego i powiekszającego
		}
		if(liczba == 3){
			// Velocity follows the local right axis, so the rotation set at spawn picks the flight
			// direction. It is 25 units per second.
			rigidbody2D.velocity = (transform.right * 25);//powoduje lot czaru dystansowego		
		}
	}
	void OnTriggerEnter2D(Collider2D other) { //kolizje w grze z budynkami/jednostkami
		// These name checks keep buildings, bases and projectiles out, so effects reach enemy
		// units only. Freeze and explosion keep the spell alive and can hit many units. The arrow
		// is removed on its first hit.
		if(other.gameObject.tag == "Wrog" && other.gameObject.name != "BudynekWroga" && other.gameObject.name != "Pocisk"&& other.gameObject.name != "BazaWrog" && other.gameObject.name != "BudowlaWroga"){//tag zaklecia do tagu przeciwnika
			if(liczba == 0){
				StartCoroutine(other.gameObject.GetComponent<AI>().Zamrozenie());//zatrzymanie jednostki
			}
			if(liczba == 1){
				other.gameObject.GetComponent<AI>().Wybuch();//odrzucenie jednostki
			}
			if(liczba == 3){
				other.gameObject.GetComponent<AI>().Strzala();//zmniejszanie zdrowia
				Destroy(this.gameObject);//usuniecie obiektu
			}
		}
		// Type 2 upgrades every player unit it touches, but never the player building or
		// projectiles.
		if(other.gameObject.tag == "Player" && other.gameObject.name != "BudynekGracza" && other.gameObject.name != "Pocisk"){//tag zaklecia do tagu gracza
			if(liczba == 2){
				other.gameObject.GetComponent<AI>().Ulepsz();//ulepszanie jednostek
			}
		}
	}
	/// <summary>
	/// Every spell ends 4 seconds after Start. WaitForSeconds uses scaled time, so a pause
	/// stretches this.
	/// </summary>
	public IEnumerator Zniszcz(){
		yield return new WaitForSeconds(4f);//oczekiwanie i usuniecie obiektu
		Destroy (this.gameObject);
	}
}
