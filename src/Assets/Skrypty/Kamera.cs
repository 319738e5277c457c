/*
 * Moves the camera sideways as the player drags a finger, keeps it inside ±max on x, and switches
 * between play and the menu screens. The int pauza holds the screen state: 1 while playing, 0 on
 * the main menu, and 2, 3 or 4 while the options, info or upgrades prefab is shown. MenuGlowne
 * stops time and, only when coming from play, lifts the HUD objects by 10 on y. Gra lowers them by
 * 10 every time, so each call to Gra must follow a MenuGlowne that ran while pauza was 1.
 * Panel.ukonczono blocks the Escape toggle once a level is over.
 */
using UnityEngine;

public class Kamera : MonoBehaviour {
	public GameObject menu;
	public GameObject info;
	public GameObject opcje;
	public GameObject ulepsz;
	private int pauza;
	/// <summary>
	/// Half-width of the allowed camera x range, read by Update's clamp. It is 29 for stage 0 or 1
	/// and 47 for later stages, matching the wider base spacing that Panel uses on those stages.
	/// </summary>
	public static float max;
	private int poziom;
	private Interfejs interfejs;
	
	void Start () {
		Camera.main.aspect = 16.0f/9.0f;
		Application.targetFrameRate = 50; // Stała liczba klatek na sekundę

		interfejs = GameObject.Find ("Ksiega").GetComponent("Interfejs") as Interfejs;

		// Starts in the play state so that the first MenuGlowne call moves the HUD out of view.
		pauza = 1;

		poziom = PlayerPrefs.GetInt("poziom");
		// Stage 0 skips the menu and goes straight into play, and Update then also ignores Escape.
		if(poziom != 0) MenuGlowne();
		
		if(PlayerPrefs.GetInt("poziom") <= 1)max = 29f;
		else max = 47f;
	}
	
	public void MenuGlowne () {
		// Time stays stopped on every menu screen until Gra sets it to 0.5.
		Time.timeScale = 0f;
		
		//pauza
		if(pauza == 1)
		{
			// Przenosi elementy na dół żeby nie dało się ich zobaczyć
			
			Vector3 pos;
			
			pos = GameObject.Find("Statystyki").transform.position;
			pos.y += 10;
			GameObject.Find("Statystyki").transform.position = pos;
			
			pos = GameObject.Find("Ksiega").transform.position;
			pos.y += 10;
			GameObject.Find("Ksiega").transform.position = pos;
			
			pos = GameObject.Find("Mlotek").transform.position;
			pos.y += 10;
			GameObject.Find("Mlotek").transform.position = pos;
			
			pos = transform.Find("moneta").transform.position;
			pos.y += 10;
			transform.Find("moneta").transform.position = pos;
			
			pos = transform.Find("mieso").transform.position;
			pos.y += 10;
			transform.Find("mieso").transform.position = pos;
			
			pos = transform.Find("drzewo").transform.position;
			pos.y += 10;
			transform.Find("drzewo").transform.position = pos;

			pos = transform.Find("x2").transform.position;
			pos.y += 10;
			transform.Find("x2").transform.position = pos;

			interfejs.Ukryj();
		}
		
		// Coming back from a sub-screen only removes its spawned clone, because the HUD is already
		// out of view.
		if(pauza == 2) Destroy(GameObject.Find("Opcje(Clone)"));
		if(pauza == 3) Destroy(GameObject.Find("Informacje(Clone)"));
		if(pauza == 4) Destroy(GameObject.Find("Ulepszenia(Clone)"));
		
		Instantiate(menu, Vector2.zero, Quaternion.identity);
		GameObject.Find("Menu(Clone)/Exp").guiText.text = "EXP: "+PlayerPrefs.GetInt("punkty");
		GameObject.Find("Menu(Clone)/Poziom").guiText.text = "STAGE: "+PlayerPrefs.GetInt("poziom");
		
		pauza = 0;
	}

	public void Gra () {
		// During play the game runs at half speed. Update uses this value to choose the drag
		// speed.
		Time.timeScale = 0.5f;
		GameObject.Find("x2/x").renderer.enabled = false;
		
		// Przenosi elementy na swoje miejsce
		
		Vector3 pos;
		
		pos = GameObject.Find("Statystyki").transform.position;
		pos.y -= 10;
		GameObject.Find("Statystyki").transform.position = pos;
		
		pos = GameObject.Find("Ksiega").transform.position;
		pos.y -= 10;
		GameObject.Find("Ksiega").transform.position = pos;
		
		pos = GameObject.Find("Mlotek").transform.position;
		pos.y -= 10;
		GameObject.Find("Mlotek").transform.position = pos;
		
		pos = transform.Find("moneta").transform.position;
		pos.y -= 10;
		transform.Find("moneta").transform.position = pos;
		
		pos = transform.Find("mieso").transform.position;
		pos.y -= 10;
		transform.Find("mieso").transform.position = pos;
		
		pos = transform.Find("drzewo").transform.position;
		pos.y -= 10;
		transform.Find("drzewo").transform.position = pos;

		pos = transform.Find("x2").transform.position;
		pos.y -= 10;
		transform.Find("x2").transform.position = pos;
		
		Destroy(GameObject.Find("Menu(Clone)"));
		pauza = 1;
	}
	
	public void Informacje () {
		Destroy(GameObject.Find("Menu(Clone)"));
		Instantiate(info, Vector2.zero, Quaternion.identity);
		pauza = 3;
	}
	
	public void Opcje () {
		Destroy(GameObject.Find("Menu(Clone)"));
		Instantiate(opcje, Vector2.zero, Quaternion.identity);
		pauza = 2;
	}

	public void Ulepszenia () {
		Destroy(GameObject.Find("Menu(Clone)"));
		Instantiate(ulepsz, Vector2.zero, Quaternion.identity);
		pauza = 4;
	}

	/// <summary>
	/// Touch delta is scaled by stosunek, which is frame time over touch time, and then by predkosc
	/// and frame time. Example: deltaPos.x of 20, stosunek 1, predkosc 6 and deltaTime 0.01 give a
	/// move of -1.2, opposite to the finger.
	/// </summary>
	void Update () {
		float kameraSzybkosc = 1.5f;
		int ilosc = Input.touchCount;
		for( int ii = 0; ii < ilosc; ii++ ) {
			if( Input.touches[ii].phase == TouchPhase.Moved ) { // Wykrywanie ruchu
				// Aktualizacja pozycji
				Touch cTouch = Input.touches[ii];
				float stosunek = Time.deltaTime / cTouch.deltaTime;
				// A zero touch deltaTime gives infinity or NaN, so a small fixed factor is used
				// instead.
				if (stosunek == 0 || float.IsNaN(stosunek) || float.IsInfinity(stosunek))
					stosunek = 0.1f;
				Vector2 deltaPos = cTouch.deltaPosition * stosunek;
				
				int predkosc = 6;
				// At timeScale 1, (int)1.5 truncates to 1. At the play speed of 0.5 the default of
				// 6 applies, and while paused movement is zero.
				if(Time.timeScale == 1) predkosc = (int)kameraSzybkosc;
				if(Time.timeScale == 0) predkosc = 0;
				Vector3 pos = new Vector3(-deltaPos.x*predkosc*Time.deltaTime, 0, 0);
				gameObject.transform.Translate(pos);
			}
		}
		if(Input.GetKeyDown(KeyCode.Escape) && !Panel.ukonczono && poziom != 0)	
		{
			if(pauza == 0) Gra();
			else MenuGlowne();
		}
		
		// The position is rebuilt every frame: x is limited to [-max, max], y is pinned to 0 and z
		// to -12. Any drift from Translate is discarded.
		transform.position = new Vector3 (
			Mathf.Clamp (transform.position.x, max*-1, max),
			0,
			-12
			);
		transform.rotation = Quaternion.Euler (0, 0, 0);
	}
}
