/*
 * Runs a tower, or an empty tower slot when liczba is 0. Start adds audio children for the tower
 * type, and SzukajWroga keeps wrog set to the nearest target ahead. Update fires whenever that
 * target is within 6 units, and WyprowadzonoAtak finds the audio children by their "(Clone)"
 * names. A slot only toggles its przyciski menu when touched. wrogi flips the side searched and
 * the muzzle offset.
 */
using System.Collections;
using UnityEngine;

public class Wieza : MonoBehaviour {
    public int liczba;
    public GameObject przyciski;
    public float predkoscAtaku;
    public bool wrogi;
    public GameObject pocisk;
    /// <summary>
    /// Set when an attack starts and cleared predkoscAtaku seconds later; Update starts no attack
    /// while it is true.
    /// </summary>
    private bool kolejnyAtak;
    private GameObject wrog;
    /// <summary>
    /// True while a przyciski menu instantiated under this object exists.
    /// </summary>
    private bool rozwiniete;

    public virtual void Start() {
        GameObject audio = null;
        if (liczba == 1) {
            audio = Instantiate(GameObject.Find("Audio/strzala"), Vector2.zero, Quaternion.identity);
            // Type 1 gets two arrow sounds; the second, strzala2(Clone), is parented after the
            // liczba check below.
            audio.transform.parent = transform;
            audio = Instantiate(GameObject.Find("Audio/strzala2"), Vector2.zero, Quaternion.identity);
        }
        if (liczba == 2)
            audio = Instantiate(GameObject.Find("Audio/kulaOgnia"), Vector2.zero, Quaternion.identity);
        if (liczba == 3)
            audio = Instantiate(GameObject.Find("Audio/dzialoStrzal2"), Vector2.zero, Quaternion.identity);

        wrog = ZnajdzWroga();
        if (liczba != 0) {
            audio.transform.parent = transform;
            StartCoroutine(SzukajWroga());
        }
    }

    /// <summary>
    /// Refreshes wrog every 0.5 seconds for the object's lifetime, so between refreshes Update may
    /// still hold a destroyed target; Unity's bool test on wrog treats that as false.
    /// </summary>
    public virtual IEnumerator SzukajWroga() {
        while (true) {
            wrog = ZnajdzWroga();
            yield return new WaitForSeconds(0.5f);
        }
    }

    public virtual void Update() {
        if (liczba != 0) {
            if (wrog) {
                float dystans = Vector2.Distance(transform.position, wrog.transform.position);
                if (dystans <= 6 && !kolejnyAtak)
                    StartCoroutine(WyprowadzonoAtak());
            }
        }

        if (liczba == 0 && !wrogi) {
            int licznik = Input.touchCount;
            for (int i = 0; i < licznik; i++) {
                Touch touch = Input.GetTouch(i);
                var rayPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                RaycastHit2D info = Physics2D.Raycast(rayPos, Vector2.zero);
                if (info.collider != null && touch.phase == TouchPhase.Began) {
                    // A hit on a GameController-tagged collider is retried with that collider
                    // disabled, so the object beneath it is tested instead; it is re-enabled
                    // straight after.
                    if (info.collider.tag == "GameController") {
                        info.collider.enabled = false;
                        RaycastHit2D poprzedni = info;
                        info = Physics2D.Raycast(rayPos, Vector2.zero);
                        poprzedni.collider.enabled = true;
                    }
                }
                if (info.collider != null && info.collider.gameObject == gameObject && touch.phase == TouchPhase.Began && liczba == 0) {
                    if (!rozwiniete) {
                        GameObject ikony = Instantiate(przyciski, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                        ikony.transform.parent = gameObject.transform;
                        rozwiniete = true;
                    } else {
                        // Found by instance name, so this relies on the przyciski prefab being
                        // named IkonyWiez.
                        Destroy(transform.Find("IkonyWiez(Clone)").gameObject);
                        rozwiniete = false;
                    }
                }
            }
        }
    }

    public virtual IEnumerator WyprowadzonoAtak() {
        float posX = 0;
        float posY = 0;
        kolejnyAtak = true;
        // Loudness drops 0.05 per unit from Kamera and is clamped at 0; 10 units gives 0.5, 20 or
        // more gives silence.
        float volume = 1 - Vector2.Distance(transform.position, GameObject.Find("Kamera").transform.position) * 0.05f;
        if (volume < 0) volume = 0;

        if (liczba == 1) {
            posX = 0.35f;
            posY = 0.04f;
            // The int overload excludes the upper bound, so losuj is 1 or 2.
            int losuj = Random.Range(1, 3);
            if (losuj == 1) ((Audio) transform.Find("strzala(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
            else ((Audio) transform.Find("strzala2(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
        }
        if (liczba == 2) {
            posX = 0.45f;
            posY = 0.8f;
            ((Audio) transform.Find("kulaOgnia(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
        }
        if (liczba == 3) {
            posX = 0.75f;
            posY = 0.58f;
            ((Audio) transform.Find("dzialoStrzal2(Clone)").GetComponent(typeof(Audio))).Wlacz(volume);
        }
        if (wrogi) posX *= -1;

        GameObject strzal = Instantiate(pocisk, new Vector3(transform.position.x + posX, transform.position.y + posY, -0.01f), Quaternion.identity);
        strzal.transform.localScale = transform.localScale;
        Pocisk obiekt = (Pocisk) strzal.GetComponent(typeof(Pocisk));
        if (liczba == 2) obiekt.WiezaM();
        if (liczba == 3) obiekt.Armata();
        // The flag stays set for predkoscAtaku seconds, which sets the time between shots.
        yield return new WaitForSeconds(predkoscAtaku);
        kolejnyAtak = false;
    }

    /// <summary>
    /// Returns the closest Wrog-tagged object, or Player-tagged for hostile towers. It skips ones
    /// named Pocisk and ones behind the tower, left of it when friendly and right when hostile. The
    /// result is null if none remain.
    /// </summary>
    public virtual GameObject ZnajdzWroga() {
        GameObject[] wrogowie;

        if (!wrogi)
            wrogowie = GameObject.FindGameObjectsWithTag("Wrog");
        else
            wrogowie = GameObject.FindGameObjectsWithTag("Player");
        GameObject najblizszy = null;
        float minDistance = Mathf.Infinity;
        Vector3 poz = transform.position;

        foreach (var go in wrogowie) {
            if (go.name == "Pocisk" || (!wrogi && transform.position.x - go.transform.position.x > 0) || (wrogi && transform.position.x - go.transform.position.x < 0)) {
                continue;
            }
            Vector3 diff = go.transform.position - poz;
            // Squared distance orders candidates the same as real distance without a square root.
            float curDistance = diff.sqrMagnitude;

            if (curDistance < minDistance) {
                najblizszy = go;
                minDistance = curDistance;
            }
        }
        return najblizszy;
    }
}
