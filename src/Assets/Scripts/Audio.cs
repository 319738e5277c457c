using UnityEngine;

public class Audio : MonoBehaviour
{
	/// <summary>
	/// Volume is set before Play so the sound starts at that level, and it applies again on each
	/// call.
	/// </summary>
	public void Wlacz(float volume){ //wlaczanie dzwieku
		audio.volume = volume; //ustawanie glosnosci
		audio.Play(); //wlaczanie dziwku
	}
}
