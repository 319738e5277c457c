/*
 * Tutorial that runs only on level 0: it freezes time and steps through 20 captions with camera
 * pans. Each new touch advances at most one step, and some steps wait for a tap on a specific
 * control. PokazKrok shows the step held in liczba, and Update decides when liczba may advance.
 * Step 19 stops the freezing, and step 20 sets half speed and removes the component.
 */
using UnityEngine;

[System.Serializable]
public class Samouczek : MonoBehaviour
{

	public GUIText tekst;
	public GameObject kamera;
	private int liczba;
	private bool zakonczono;
	// Use this for initialization
	public virtual void Start ()
	{
		// On any other level, only this component is removed, not its GameObject.
		if(PlayerPrefs.GetInt("poziom") == 0)
			PokazKrok();
		else 
			Destroy(this);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		int ilosc = Input.touchCount;
		for (int i = 0; i < ilosc; i++) 
	{
			Touch touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began)
			{
				// Steps 9, 10, 14, 15, 16 and 17 ignore ordinary taps; every other step advances
				// on any touch.
				if(liczba != 9 && liczba != 10 && liczba != 14 && liczba != 15 && liczba != 16  && liczba != 17)
				{
					liczba ++;
					PokazKrok();
					continue; //jedno dotkniecie to jeden krok
				}

				// Steps 9, 10 and 16 advance only when the touch hits the GUI texture that
				// GameObject.Find locates by name.
				if(liczba == 9 && GameObject.Find("Mlotek").guiTexture.HitTest(touch.position))
				{
					liczba ++;
					PokazKrok();
					continue;
				}

				if(liczba == 10 && GameObject.Find("Ikony(Clone)/Piechur").guiTexture.HitTest(touch.position))
				{
					liczba ++;
					PokazKrok();
					continue;
				}

				// Steps 14 and 15 both wait for a tap on Ksiega, so the book has to be tapped
				// twice.
				if(liczba == 14 || liczba == 15)
				if(GameObject.Find("Ksiega").guiTexture.HitTest(touch.position))
				{
					liczba ++;
					PokazKrok();
					continue;
				}

				if(liczba == 16 && GameObject.Find("IkonyMagia(Clone)/Strzala").guiTexture.HitTest(touch.position))
				{
					liczba ++;
					PokazKrok();
					continue;
				}

				// Step 17 accepts any touch more than 90 pixels from both the left and the bottom
				// screen edge.
				if(liczba == 17)
				if(touch.position.x > 90)
				if(touch.position.y > 90)
				{
					liczba ++;
					PokazKrok();
				}

			}
		}

		// Re-applied every frame until step 19 sets zakonczono. Time then stays at 0 until step 20
		// changes it.
		if(PlayerPrefs.GetInt("poziom") == 0)
		if(!zakonczono)
		Time.timeScale = 0;
	}
	
	public virtual void PokazKrok()
	{
		Vector3 pozycja;

		// Step 0 moves Mlotek and Ksiega to y 4 and centres the camera at x 0. Steps 9 and 14
		// later move them to y 0.08 and 0.07.
		if(liczba == 0){
			pozycja = GameObject.Find("Mlotek").transform.position;
			pozycja.y = 4;
			GameObject.Find("Mlotek").transform.position = pozycja;
			pozycja = GameObject.Find("Ksiega").transform.position;
			pozycja.y = 4;
			GameObject.Find("Ksiega").transform.position = pozycja;
			pozycja = kamera.transform.position;
			pozycja.x = 0;
			kamera.transform.position = pozycja;
			tekst.text = "Welcome in\nKingdom Wars: Battlefield";
		}
		// Steps 1, 2 and 6 pan the camera to x -29, 29 and -29 respectively.
		if(liczba == 1){
			pozycja = kamera.transform.position;
			pozycja.x = -29;
			kamera.transform.position = pozycja;
			tekst.text = "This's your base...";
		}
		if(liczba == 2){
			pozycja = kamera.transform.position;
			pozycja.x = 29;
			kamera.transform.position = pozycja;
			tekst.text = "...and that is your enemy base.";
		}

		if(liczba == 3)
			tekst.text = "Your mission is to destroy this building";

		if(liczba == 4)
			tekst.text = "How can you do that?";

		if(liczba == 5)
			tekst.text = "It's very simple.\nJust do what i say.";

		if(liczba == 6){
			pozycja = kamera.transform.position;
			pozycja.x = -29;
			kamera.transform.position = pozycja;
			tekst.text = "You have 3 resources:\ngold, lumber and food.";
		}

		if(liczba == 7)
			tekst.text = "They're necessary to create\nstrong army.";

		if(liczba == 8)
			tekst.text = "Let's build barracks.";

		if(liczba == 9)
		{
			tekst.text = "To do that, just tap this\n perfectly drawn hamer and...";
			pozycja = GameObject.Find("Mlotek").transform.position;
			pozycja.y = 0.08f;
			GameObject.Find("Mlotek").transform.position = pozycja;
		}

		if(liczba == 10)
			tekst.text = "...tap an icon with this\nhandsome footman";

		if(liczba == 11)
			tekst.text = "Then touch any place you like\nto build edifice.";

		if(liczba == 12)
			tekst.text = "Easy.";

		if(liczba == 13)
			tekst.text = "In your game\nyou can use some skills";

		if(liczba == 14)
		{
			tekst.text = "Double tap icon with book\nto see your abilities";
			pozycja = GameObject.Find("Ksiega").transform.position;
			pozycja.y = 0.07f;
			GameObject.Find("Ksiega").transform.position = pozycja;
		}

		if(liczba == 15)
			tekst.text = "One more time :D";

		if(liczba == 16)
			tekst.text = "Now tap on arrow...";

		if(liczba == 17)
			tekst.text = "and choose your target";

		if(liczba == 18)
			tekst.text = "That's everything you need\n to know for now.";

		if(liczba == 19)
		{
			tekst.text = "Good luck!";
			zakonczono = true;
		}

		if(liczba == 20)
		{
			// On the final tap, speed becomes 0.5 (the same slow value UplywCzasu toggles), the
			// caption is cleared and the component is removed.
			Time.timeScale = 0.5f;
			tekst.text = "";
			Destroy(this);
		}
	}
}
