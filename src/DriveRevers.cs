/*
 * Swaps two pairs of objects: d and a shown with r and b hidden, or the reverse; Start and reverse
 * show d and a, while drive shows r and b.
 */
using UnityEngine;


public class DriveRevers : MonoBehaviour {
    public GameObject d;
    public GameObject r;
    public GameObject a;
    public GameObject b;
    // Use this for initialization
    void Start() {

        d.SetActive(true);
        a.SetActive(true);
        r.SetActive(false);
        b.SetActive(false);
    }

    // Update is called once per frame
    void Update() {

    }

    public void reverse() {
        d.SetActive(true);
        a.SetActive(true);
        r.SetActive(false);
        b.SetActive(false);

    }
    public void drive() {
        a.SetActive(false);
        d.SetActive(false);
        r.SetActive(true);
        b.SetActive(true);



    }

}
