/*
 * Shows an explosion that starts at half scale with a random z rotation. It grows by rozmiar per
 * frame, scaled by Time.timeScale, and destroys itself after half of czas.
 */
using System.Collections;
using UnityEngine;

public class Wybuch : MonoBehaviour {
    public float czas;
    public float rozmiar;

    public virtual void Start() {
        // Halved before Zniszcz reads it; czas 1 gives 0.5 seconds.
        czas *= 0.5f;
        transform.localScale = new Vector2(0.5f, 0.5f);
        StartCoroutine(Zniszcz());
        int losuj = Random.Range(0, 360);
        var rotation = transform.rotation;
        rotation *= Quaternion.Euler(0, 0, losuj);
        transform.rotation = rotation;
    }

    public virtual void Update() {
        Vector3 wartosc = transform.localScale;
        wartosc.x += rozmiar * Time.timeScale;
        wartosc.y += rozmiar * Time.timeScale;
        transform.localScale = wartosc;
    }

    public virtual IEnumerator Zniszcz() {
        yield return new WaitForSeconds(czas);
        Destroy(gameObject);
    }
}
