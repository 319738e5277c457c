/*
 * Runs a level's HUD and match state. It spawns two mirrored map halves and places the bases by
 * stage. It shows gold, wood and population against the food cap, and runs the four spell
 * cooldowns. It also ends the match on victory or defeat. The static ukonczono is shared with
 * Kamera and Pocisk's scene; once it is set, a tap reloads the current level.
 */
using UnityEngine;
using System.Collections;

public class Panel : MonoBehaviour {
	public GUIText zlotoT;
	public GUIText drewnoT;
	public GUIText miesoT;
	public GUIText komunikat;
	public GUIText napis;

	public GUIText czar0T;
	public GUIText czar1T;
	public GUIText czar2T;
	public GUIText czar3T;

	public int zloto = 100;
	public int drewno;
	public int mieszkancy;
	public int mieso = 20;

	public GameObject mapa;
	
	public bool czar0;
	public bool czar1;
	public bool czar2;
	public bool czar3;

	private bool rozpoczeto;
	/// <summary>
	/// Static, so it outlives a level reload; Start resets it.
	/// </summary>
	public static bool ukonczono;
	private Interfejs interfejs;

	/* Skrócenie zaklęć - premia: Odnowa */
	private float skrocenie = 1;

	void Start () {
		ukonczono = false; // w wypadku nie wyczyszczenia statycznej od poprzedniego poziomu
		
		GameObject polowa = Instantiate(mapa, new Vector3 (-28, 0, 5.1f),Quaternion.identity);
		// The negative x scale mirrors the left half so both halves meet at x 0.
		polowa.transform.localScale = new Vector2(-1.2f, 1.08f);
		polowa = Instantiate(mapa, new Vector3 (28, 0, 5.1f),Quaternion.identity);
		polowa.transform.localScale = new Vector2(1.2f, 1.08f);
		
		if(PlayerPrefs.GetInt("poziom") <= 1) {
			Vector3 pos = GameObject.Find("Baza").transform.position;
			pos.x = -35;
			GameObject.Find("Baza").transform.position = pos;
			pos = GameObject.Find("BazaWrog").transform.position;
			pos.x = 35;
			GameObject.Find("BazaWrog").transform.position = pos;
		}
		else {
			Vector3 pos = GameObject.Find("Baza").transform.position;
			pos.x = -52.5f;
			GameObject.Find("Baza").transform.position = pos;
			pos = GameObject.Find("BazaWrog").transform.position;
			pos.x = 52.5f;
			GameObject.Find("BazaWrog").transform.position = pos;
		}
		skrocenie -= skrocenie*PlayerPrefs.GetFloat("odnowienie");
		interfejs = GameObject.Find("Ksiega").GetComponent("Interfejs") as Interfejs;
		Surowce();
	}

	void Update () {
		// rozpoczeto keeps a single Odliczaj running per message. Without it, every frame with
		// text present would start another coroutine.
		if(komunikat.text != "" && rozpoczeto == false) 
		{
			rozpoczeto = true;
			StartCoroutine(Odliczaj());
			Surowce();
		}

		// Hidden book clears the countdown labels, but running cooldowns write them again on their
		// next tick.
		if(interfejs.ksiega == false) {
			czar0T.text="";
			czar1T.text="";
			czar2T.text="";
			czar3T.text="";
		}

		if(ukonczono == true && Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) // Mobile
		{
			napis.text = "LOADING...";
			napis.color = Color.white;
			// The reload only reacts to touch, not to mouse or keys.
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public void Wygrana() {
		napis.text = "VICTORY";
		napis.color = Color.blue;
		napis.fontSize = 120;
		
		// The stage is stored before the reload, so the next level's Start in Kamera and Panel
		// reads the new stage.
		int poziom = PlayerPrefs.GetInt("poziom") + 1;
		PlayerPrefs.SetInt("poziom", poziom);
		ukonczono = true;
		Time.timeScale = 0;
	}
	
	public void Przegrana() {
		napis.text = "DEFEAT";
		napis.fontSize = 120;
		napis.color = Color.red;
		ukonczono = true;
		Time.timeScale = 0;
	}

	public void DodajZloto () { zloto += 5; zlotoT.text = zloto+""; }

	public void DodajDrewno () { drewno += 5; drewnoT.text = drewno+""; }

	public void Mieso () {
		// The food cap is held at 100 before it is shown.
		if(mieso >= 100) mieso = 100;
		miesoT.text = mieszkancy + "/" + mieso;
		if(mieszkancy > mieso) miesoT.color = Color.red;
		else miesoT.color = Color.white;
	}

	public void Surowce () {
		zlotoT.text = zloto+"";
		drewnoT.text = drewno+"";
		miesoT.text = mieszkancy + "/" + mieso;
		if(mieszkancy > mieso) miesoT.color = Color.red;
		else miesoT.color = Color.white;
	}

	IEnumerator Odliczaj() {
		GameObject.Find("Audio/blad").audio.Play();
		yield return new WaitForSeconds(2);
		komunikat.text = "";
		rozpoczeto = false;
	}
	
	/// <summary>
	/// Codes 8 to 11 select one of the four cooldowns; any other value does nothing.
	/// </summary>
	public void Zaklecie(int cyfra) {
		if(cyfra == 8) StartCoroutine(Strzala());
		if(cyfra == 9) StartCoroutine(Zamrozenie());
		if(cyfra == 10) StartCoroutine(Wybuch());
		if(cyfra == 11) StartCoroutine(Ulepsz());
	}

	/// <summary>
	/// Each cooldown sets its flag and counts down in 0.5 s WaitForSeconds steps, which follow the
	/// game time scale. With skrocenie 1 that is 10 steps showing 10 down to 1, then the flag
	/// clears.
	/// </summary>
	IEnumerator Strzala() {
		czar0 =true;
		for(int i=0;i<10*skrocenie;i++)
		{
			czar0T.text = ""+Mathf.Round(10*skrocenie - i);
			yield return new WaitForSeconds(0.5f);
		}
		czar0T.text="";
		czar0 = false;
	}

	IEnumerator Zamrozenie() {
		czar1 = true;
		for(int i=0;i<40*skrocenie;i++)
		{
			czar1T.text = ""+Mathf.Round(40*skrocenie - i);
			yield return new WaitForSeconds(0.5f);
		}
		czar1T.text="";
		czar1 = false;
	}

	IEnumerator Wybuch() {
		czar2 = true;
		for(int i=0;i<60*skrocenie;i++)
		{
			czar2T.text = ""+Mathf.Round(60*skrocenie - i);
			yield return new WaitForSeconds(0.5f);
		}
		czar2T.text="";
		czar2 = false;
	}
	
	IEnumerator Ulepsz() {
		czar3 = true;
		for(int i=0;i<60*skrocenie;i++)
		{
			czar3T.text = ""+Mathf.Round(60*skrocenie - i);
			yield return new WaitForSeconds(0.5f);
		}
		czar3T.text="";
		czar3 = false;
	}
}
