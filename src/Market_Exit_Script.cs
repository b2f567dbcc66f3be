/*
 * Opens or closes panels on mouse release, telling a tap from a drag by timing. Pressing resets a
 * timer and marks a tap, and dragging more than 0.15 seconds after the press cancels it. Rocket
 * items therefore open Aç only on a tap, head info items open it either way, and exit buttons
 * close Kapat.
 */
using UnityEngine;
using UnityEngine.UI;

public class Market_Exit_Script : MonoBehaviour {
    //---PUBLİC İTEMLERİM---
    public GameObject Kapat;
    public GameObject Aç;

    //---PRİVATE İTEMLERİM---
    bool satın_Al;
    float delay;
	
	// Update is called once per frame
	void Update () {
        // Counts only up to about 0.3 seconds, enough for the 0.15 drag test.
        if (delay < 0.3f) {
            delay = delay + Time.deltaTime;
        }
	}
    void OnMouseDown() {
        satın_Al = true;
        print("Burda_2");
        delay = 0;
    }
    void OnMouseDrag() {
        if (delay > 0.15f) {
            satın_Al = false;
            print("Burda");
        }
    }
    void OnMouseUp() {
        if (gameObject.name == "Exit_Button") {
            Kapat.SetActive(false);
            
        }
        else if (gameObject.name == "Exit_Button_Internet") {
            Kapat.SetActive(false);
        }
        else if (gameObject.tag == "Kafa_Info" || gameObject.tag == "Roketler") {
            if (satın_Al ) {
                if (gameObject.tag == "Roketler") {
                    Aç.SetActive(true);
                }
            }
            if (gameObject.tag == "Kafa_Info") {
                Aç.SetActive(true);
            }
        }
        else {
            Aç.transform.position = new Vector3(0.26f, 0, 4);
            Aç.SetActive(true);
        }
    }
}
