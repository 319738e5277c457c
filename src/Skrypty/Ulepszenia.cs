/*
 * Upgrade screen that spends saved points on four floats kept in PlayerPrefs under the keys
 * zdrowie, pancerz, obrazenia and odnowienie. A purchase checks the cost, value * multiplier +
 * 100, then writes both the points and the new value back at once and plays a click sound. If
 * points are short, it plays an error sound instead. Either way it refreshes every label through
 * Aktualizuj.
 */
using UnityEngine;

[System.Serializable]
public class Ulepszenia : MonoBehaviour
{
	
	public GUIText pzK;
	public GUIText pzB;
	
	public GUIText pancerzK;
	public GUIText pancerzB;
	
	public GUIText obrazeniaK;
	public GUIText obrazeniaB;
	
	public GUIText odnowienieK;
	public GUIText odnowienieB;

	public GUIText komunikat;
	
	/// <summary>
	/// Cached in Start and written back to PlayerPrefs after each purchase.
	/// </summary>
	private int punkty;
	// Use this for initialization
	public virtual void Start ()
	{
		punkty = PlayerPrefs.GetInt("punkty");
		Aktualizuj();
	}

	public virtual void Zdrowie()
	{
		komunikat.text = "";
		// Each purchase raises the cost by 20. zdrowie adds 0.01 at 2000 per unit, so after 5
		// purchases it holds 0.05 and the next one costs 0.05 * 2000 + 100 = 200.
		float koszt = PlayerPrefs.GetFloat("zdrowie") * 2000 + 100;
		if(punkty >= koszt)
		{
			// The cast truncates toward zero, so a cost with a float fraction takes up to one
			// extra point.
			punkty = (int)(punkty - koszt);
			PlayerPrefs.SetInt("punkty", punkty);
			float wartosc = PlayerPrefs.GetFloat("zdrowie") + 0.01f;
			PlayerPrefs.SetFloat("zdrowie", wartosc);
			GameObject.Find("Audio/klik").audio.Play();
		}
		else
		{
			GameObject.Find("Audio/blad").audio.Play();
			komunikat.text = "Not enough exp!";
		}
		Aktualizuj();
	}
	
	public virtual void Pancerz()
	{
		komunikat.text = "";
		// pancerz steps by 0.0025 at 8000 per unit, and obrazenia by 0.004 at 5000 per unit: again
		// 20 points more per purchase.
		float koszt = PlayerPrefs.GetFloat("pancerz") * 8000 + 100;
		if(punkty >= koszt)
		{
			punkty = (int)(punkty - koszt);
			PlayerPrefs.SetInt("punkty", punkty);
			float wartosc = PlayerPrefs.GetFloat("pancerz") + 0.0025f;
			PlayerPrefs.SetFloat("pancerz", wartosc);
			GameObject.Find("Audio/klik").audio.Play();
		}
		else
		{
			GameObject.Find("Audio/blad").audio.Play();
			komunikat.text = "Not enough exp!";
		}
		Aktualizuj();
	}
	
	public virtual void Obrazenia()
	{
		komunikat.text = "";
		float koszt = PlayerPrefs.GetFloat("obrazenia") * 5000 + 100;
		if(punkty >= koszt)
		{
			punkty = (int)(punkty - koszt);
			PlayerPrefs.SetInt("punkty", punkty);
			float wartosc = PlayerPrefs.GetFloat("obrazenia") + 0.004f;
			PlayerPrefs.SetFloat("obrazenia", wartosc);
			GameObject.Find("Audio/klik").audio.Play();
		}
		else
		{
			GameObject.Find("Audio/blad").audio.Play();
			komunikat.text = "Not enough exp!";
		}
		Aktualizuj();
	}

	public virtual void Odnowienie()
	{
		komunikat.text = "";
		// Capped at 0.5, which takes 50 purchases of 0.01 from zero. At the cap the method returns
		// before touching points, and its cost label already reads Maxed out.
		if(PlayerPrefs.GetFloat("odnowienie") >= 0.5f)
		{
			GameObject.Find("Audio/blad").audio.Play();
			komunikat.text = "Maxed out!";
			return;
		}
		float koszt = PlayerPrefs.GetFloat("odnowienie") * 2000 + 100;
		if(punkty >= koszt)
		{
			punkty = (int)(punkty - koszt);
			PlayerPrefs.SetInt("punkty", punkty);
			float wartosc = PlayerPrefs.GetFloat("odnowienie") + 0.01f;
			PlayerPrefs.SetFloat("odnowienie", wartosc);
			GameObject.Find("Audio/klik").audio.Play();
		}
		else
		{
			GameObject.Find("Audio/blad").audio.Play();
			komunikat.text = "Not enough exp!";
		}
		Aktualizuj();
	}

	public virtual void Aktualizuj()
	{
		// The K labels show the next cost using the same formulas the purchases use. The B labels
		// show the stored value rounded to 2, 4 or 3 decimals followed by a percent sign; for
		// example, zdrowie 0.05 shows "0.05%".
		pzK.text = Mathf.Round(PlayerPrefs.GetFloat("zdrowie") * 2000 + 100) + "";
		pzB.text = Mathf.Round(PlayerPrefs.GetFloat("zdrowie") * 100) / 100 + "%";
		pancerzK.text = Mathf.Round(PlayerPrefs.GetFloat("pancerz") * 8000 + 100) + "";
		pancerzB.text = Mathf.Round(PlayerPrefs.GetFloat("pancerz") * 10000) / 10000 + "%";
		obrazeniaK.text = Mathf.Round(PlayerPrefs.GetFloat("obrazenia") * 5000 + 100) + "";
		obrazeniaB.text = Mathf.Round(PlayerPrefs.GetFloat("obrazenia") * 1000) / 1000 + "%";
		odnowienieK.text = Mathf.Round(PlayerPrefs.GetFloat("odnowienie") * 2000 + 100) + "";
		odnowienieB.text = Mathf.Round(PlayerPrefs.GetFloat("odnowienie") * 100) / 100 + "%";
		if(PlayerPrefs.GetFloat("odnowienie") >= 0.5f)
		odnowienieK.text = "Maxed out!";
	}
}
