using UnityEngine;

/// <summary>
/// Spins this object around z by 5 degrees each frame; enemies turn one way, everyone else the
/// other.
/// </summary>
public class Animacja : MonoBehaviour
{
	private int z = 0;
	private int liczba;

	// Use this for initialization
	void Start(){
		liczba = 5;
		if(!transform.parent.GetComponent<AI>().wrogi){ //jak nie wrog to zmieniamy kierunek animacji zegarka
			liczba = -5;
		}
	}
	// Update is called once per frame
	void Update(){
		if(!transform.parent.GetComponent<AI>().stop){ //przekrecanie zegarka
			// The step is per frame, not per second, so spin speed follows the frame rate.
			z += liczba;
			transform.rotation = Quaternion.Euler(0,0,z);//przekrecenie wskazowek
		}
	}
}
