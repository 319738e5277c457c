/*
 * Keeps this object at a fixed x and y offset from the Kamera object on every physics step, at z
 * -10.
 */
using UnityEngine;

[System.Serializable]
public class Sledzenie : MonoBehaviour
{
	public Transform kamera;
	public float x;
	public float y;

	// Use this for initialization
	public virtual void Start ()
	{
		kamera = GameObject.Find("Kamera").transform;
	}

	public virtual void FixedUpdate ()
	{
		transform.position = new Vector3(kamera.position.x + x, kamera.position.y + y, -10);
	}
}
