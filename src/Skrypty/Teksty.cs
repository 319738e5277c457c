using UnityEngine;
using System.Collections;

[System.Serializable]
public class Teksty : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{
		StartCoroutine (Zniszcz());
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	public virtual IEnumerator Zniszcz()
	{
		// The wait is in scaled time, so at timeScale 0.5 it waits 0.5 game seconds, about one
		// real second.
		yield return new WaitForSeconds(1 * Time.timeScale);
		Destroy(gameObject);
	}
}
