/*
 * Makes Zemin-tagged platforms non-solid while they overlap this object's trigger by disabling
 * their BoxCollider2D, and enables it again when they leave.
 */
using UnityEngine;

public class Zıplama_Kontrol : MonoBehaviour {

    void Start () {
	
	}
    private void OnTriggerExit2D(Collider2D Other)
    {
        if (Other.gameObject.tag =="Zemin")
        {
            Other.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D Other)
    {
        if (Other.gameObject.tag == "Zemin")
        {
           Other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

}
