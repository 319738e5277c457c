/*
 * Build button under a tower. For a non-hostile tower, a touch on its collider checks the Panel's
 * gold and lumber for type liczba and deducts the cost. It then places budynek and destroys the
 * whole root object.
 */
using UnityEngine;

public class Zmodyfikuj : MonoBehaviour {
    public int liczba;
    public GameObject budynek;
    private Wieza rodzic;
    private bool wrogi;

    public virtual void Start() {
        // The owning Wieza is read from the hierarchy root, so the button must sit under an object
        // whose root has one.
        rodzic = (Wieza) transform.root.GetComponent(typeof(Wieza));
        wrogi = rodzic.wrogi;
    }

    public virtual void Update() {
        int licznik = Input.touchCount;
        if (!wrogi) {
            for (int i = 0; i < licznik; i++) {
                var rayPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                RaycastHit2D info = Physics2D.Raycast(rayPos, Vector2.zero);
                // Any touch phase counts; break limits this to one build attempt per frame.
                if (info.collider != null && info.collider.gameObject == gameObject) { Buduj(); break; }
            }
        }
    }

    public virtual void Buduj() {
        Panel panel = (Panel) GameObject.Find("Panel").GetComponent(typeof(Panel));
        int wymaganeZloto = 0;
        int wymaganeDrewno = 0;
        if (liczba == 1) {
            wymaganeZloto = 50;
            wymaganeDrewno = 0;
        }
        if (liczba == 2) {
            wymaganeZloto = 60;
            wymaganeDrewno = 30;
        }
        if (liczba == 3) {
            wymaganeZloto = 120;
            wymaganeDrewno = 70;
        }
        // Gold is checked first, so when both are short the gold message shows. Nothing is
        // deducted unless both suffice. liczba outside 1 to 3 costs nothing.
        if (panel.zloto >= wymaganeZloto) {
            if (panel.drewno >= wymaganeDrewno) {
                panel.zloto = panel.zloto - wymaganeZloto;
                panel.drewno = panel.drewno - wymaganeDrewno;
                panel.Surowce();
            } else {
                panel.komunikat.text = "Not enough lumber!";
                return;
            }
        } else {
            panel.komunikat.text = "Not enough gold!";
            return;
        }

        // Placed at the parent's position with a 5 degree z tilt; the root, this button included,
        // is then destroyed.
        Instantiate(budynek, new Vector2(transform.parent.position.x, transform.parent.position.y), Quaternion.Euler(0, 0, 5));
        Destroy(transform.root.gameObject);
    }
}
