using UnityEngine;

public class Zawartosc : MonoBehaviour {
    public int liczba;

    public virtual void Start() {
        if (liczba == 0) {
            foreach (Transform child in transform) {
                int loop = ((Interfejs) child.GetComponent(typeof(Interfejs))).liczba;
                if (loop > 0 && (loop > PlayerPrefs.GetInt("poziom") + 1)) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
                if (loop < 0 && (loop < (PlayerPrefs.GetInt("poziom") + 1) * -1)) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
            }
        }
        if (liczba == 1) {
            foreach (Transform child in transform) {
                var loop = ((Interfejs) child.GetComponent(typeof(Interfejs))).liczba;
                loop = (loop - 8) * 4;
                if (loop > PlayerPrefs.GetInt("poziom") + 1) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
            }
        }
        if (liczba == 2) {
            foreach (Transform child in transform) {
                var loop = ((Interfejs) child.GetComponent(typeof(Interfejs))).liczba;
                loop = loop * 4 + 1;
                if (loop > PlayerPrefs.GetInt("poziom") + 1) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
            }
        }
    }

    public virtual void Update() {
    }
}
