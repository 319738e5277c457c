/*
 * Hides locked menu entries at start by moving a child's y to 10 when its Interfejs number maps
 * past the unlocked count, the saved poziom plus one. An unset poziom reads 0. liczba picks how a
 * child number maps to a level.
 */
using UnityEngine;

public class Zawartosc : MonoBehaviour {
    public int liczba;

    public virtual void Start() {
        if (liczba == 0) {
            foreach (Transform child in transform) {
                int numer = ((Interfejs) child.GetComponent(typeof(Interfejs))).liczba;
                // Mode 0 compares magnitude for both signs; with poziom 2, numbers 1 to 3 and -1
                // to -3 stay, 4 and -4 move, and 0 always stays.
                if (numer > 0 && (numer > PlayerPrefs.GetInt("poziom") + 1)) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
                if (numer < 0 && (numer < (PlayerPrefs.GetInt("poziom") + 1) * -1)) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
            }
        }
        if (liczba == 1) {
            foreach (Transform child in transform) {
                var numer = ((Interfejs) child.GetComponent(typeof(Interfejs))).liczba;
                // Number 9 maps to 4, shown once poziom is at least 3.
                numer = (numer - 8) * 4;
                if (numer > PlayerPrefs.GetInt("poziom") + 1) {
                    Vector3 wartosc = child.position;
                    wartosc.y = 10;
                    child.position = wartosc;
                }
            }
        }
        if (liczba == 2) {
            foreach (Transform child in transform) {
                var numer = ((Interfejs) child.GetComponent(typeof(Interfejs))).liczba;
                // Number 1 maps to 5, shown once poziom is at least 4.
                numer = numer * 4 + 1;
                if (numer > PlayerPrefs.GetInt("poziom") + 1) {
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
