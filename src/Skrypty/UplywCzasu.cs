/*
 * Toggles game speed between 1 and 0.5 when this object's collider is touched, and shows child "x"
 * at full speed. After each toggle it ignores touches for a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UplywCzasu : MonoBehaviour
{
	private bool zakonczono = true;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(zakonczono)
		{
			int liczba = Input.touchCount;
			for (int i = 0; i < liczba; i++)
			{
				Vector3 wPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				// A ray with zero direction reports the collider that contains the touch point.
				RaycastHit2D hit = Physics2D.Raycast(wPos, Vector2.zero);
				if(hit.collider != null && hit.collider.gameObject == gameObject && zakonczono && Input.GetTouch(i).phase == TouchPhase.Began)
					StartCoroutine(Zmien());
			}


		}
	}
	public virtual IEnumerator Zmien()
	{
		zakonczono = false;
		// While Panel.ukonczono is true nothing changes, but the lockout still runs.
		if(!Panel.ukonczono)
		if(Time.timeScale == 0.5f)
		{
			Time.timeScale = 1;
			transform.Find("x").renderer.enabled = true;
		}
		else
		{
			Time.timeScale = 0.5f;
			transform.Find("x").renderer.enabled = false;
		}
		// This wait uses scaled time, so at half speed the lockout lasts two real seconds.
		yield return new WaitForSeconds(1);
		zakonczono = true;
	}
}
