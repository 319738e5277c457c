/*
 * A projectile that picks the nearest opposing unit ahead of it at spawn and steers toward it
 * while it exists. Its speed value also serves as its type: it chooses which AI hit method runs on
 * impact and how long the projectile lives. The setters such as Strzelec must run before Start,
 * because CzasZycia reads speed at that point. With no target found, Update never steers it.
 */
using UnityEngine;
using System.Collections;

public class Pocisk : MonoBehaviour {
	public bool wrogi;
	public float speed;
	public GameObject wybuch;
	private float czas = 0.4f;
	private Transform wrogaBaza;
	private GameObject wrog = null;
	private bool sprawdzaj;
	private Vector2 celOdleglosc;
	
	void Start () {
		// Every projectile is renamed so that ZnajdzWroga and OnTriggerEnter2D can skip other
		// projectiles by name.
		gameObject.name = "Pocisk";
		if(!wrogi) wrogaBaza = GameObject.Find("BazaWrog").transform;
		else {
			wrogaBaza = GameObject.Find("Baza").transform;
			Quaternion rot = transform.rotation;
			// An enemy shot is turned 180°, so transform.right points toward the player's side.
			rot *= Quaternion.Euler(0, 0, 180);
			transform.rotation = rot;
		}
		wrog = ZnajdzWroga();
		if(wrog) sprawdzaj = true;
		else celOdleglosc = wrogaBaza.transform.position - transform.position;
		StartCoroutine(CzasZycia());
	}

	void Update () {
		if(wrog) celOdleglosc = wrog.transform.position - transform.position;
		else sprawdzaj = false;
		
		if(sprawdzaj)
		{
			float angle = Mathf.Atan2(celOdleglosc.y, celOdleglosc.x) * Mathf.Rad2Deg; 
			Quaternion angleAxis = Quaternion.AngleAxis(angle, Vector3.forward); 
			// Slerp turns the shot gradually, and the velocity follows its current facing.
			transform.rotation = Quaternion.Slerp(transform.rotation, angleAxis, Time.deltaTime*16);
			rigidbody2D.velocity = transform.right * speed;
		}
	}
	
	GameObject ZnajdzWroga() {
		GameObject[] wrogowie;
		if(!wrogi) wrogowie = GameObject.FindGameObjectsWithTag("Wrog");
		else wrogowie = GameObject.FindGameObjectsWithTag("Player");

		GameObject closest = null;
		float distance = Mathf.Infinity;
		Vector3 position = transform.position;

		// Znajdowanie najblizszego celu
		foreach(GameObject go in wrogowie) // Przy kazdym GameObject przypisanym do tagu "Wrog" lub "Player"
		{
			// Skips projectiles, and skips units behind the shooter: for player shots, those with
			// a smaller x; for enemy shots, those with a larger x. It returns null when nothing is
			// left.
			if(go.name == "Pocisk" || (!wrogi && transform.position.x - go.transform.position.x > 0) || (wrogi && transform.position.x - go.transform.position.x < 0.0f)) continue;
			Vector3 diff = go.transform.position - position;
			float curDistance = diff.sqrMagnitude; // kwadrat odleglosci
			if (curDistance < distance) {
				closest = go;
				distance = curDistance;
			}
		}
		return closest;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		// Hits on untagged objects, same-side units, other projectiles and GameController objects
		// are ignored, and the shot keeps flying.
		if(other.gameObject.tag == "Untagged" || other.gameObject.tag == gameObject.tag || other.gameObject.name == "Pocisk" || other.gameObject.tag == "GameController") return;
		
		// The speed picks the AI hit handler. For example, 20 is a Strzelec shot.
		if(speed ==20) (other.gameObject.GetComponent("AI") as AI).ZaatakowanyStrzelec();
		
		if(speed ==14) (other.gameObject.GetComponent("AI") as AI).ZaatakowanyCzarownik();
		
		if(speed ==10) (other.gameObject.GetComponent("AI") as AI).ZaatakowanyCzolg();
		if(speed ==15.5f) (other.gameObject.GetComponent("AI") as AI).ZaatakowanyWiezaSz();
		if(speed ==17) (other.gameObject.GetComponent("AI") as AI).ZaatakowanyWiezaM();
		
		// A shot with speed 16 explodes on impact, and again on timeout in CzasZycia.
		if(speed ==16) Instantiate(wybuch, new Vector3(transform.position.x, transform.position.y, -0.01f), Quaternion.identity);
		Destroy(gameObject);
	}
	
	public void Strzelec(){ speed = 20; }
	public void Czarownik(){ speed = 14; }
	public void Armata(){ speed = 16; }
	public void Czolg(){ speed = 10; }
	public void WiezaM() { speed = 17; transform.localScale = new Vector2(1.2f, 1.2f); }
	
	IEnumerator CzasZycia()
	{
		// Lifetime is 0.4 s by default, 0.15 s for speed 10 and 0.7 s for speed 16.
		if(speed == 10)	czas = 0.15f;
		if(speed == 16) czas = 0.7f;
		
		yield return new WaitForSeconds(czas);
		if(speed == 16) Instantiate(wybuch, new Vector3(transform.position.x, transform.position.y, -0.01f), Quaternion.identity);
		
		Destroy(gameObject);
	}
}
