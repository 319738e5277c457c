/*
 * Cannon blast that plays its explosion sound, grows 0.24 scale per frame and hits AI targets it
 * touches until it is destroyed after 0.3 seconds.
 */
using System.Collections;
using UnityEngine;

public class WybuchArmatni : MonoBehaviour {
    public virtual void Start() {
        // Renamed so ZnajdzWroga and other blasts' collision checks skip it.
        gameObject.name = "Pocisk";
        // Volume is 0.85 minus 0.03 per unit from Kamera; 10 units gives 0.55, and beyond about
        // 28.3 units nothing plays.
        float volume = 0.85f - Vector2.Distance(transform.position, GameObject.Find("Kamera").transform.position) * 0.03f;
        if (volume > 0) ((Audio) transform.Find("eksplozja").GetComponent(typeof(Audio))).Wlacz(volume);
        StartCoroutine(Zniszcz());
    }

    public virtual void Update() {
        Vector3 wartosc = transform.localScale;
        wartosc.x += 0.24f * Time.timeScale;
        wartosc.y += 0.24f * Time.timeScale;
        transform.localScale = wartosc;
    }

    public virtual void OnCollisionEnter2D(Collision2D other) {
        if (other.gameObject.tag == "Untagged" || other.gameObject.tag == gameObject.tag || other.gameObject.name == "Pocisk") return;
        ((AI) other.gameObject.GetComponent(typeof(AI))).ZaatakowanyArmata();
    }

    public virtual IEnumerator Zniszcz() {
        yield return new WaitForSeconds(0.3f);
        Destroy(gameObject);
    }
}
