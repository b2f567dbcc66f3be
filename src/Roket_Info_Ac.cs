/*
 * Makes a rocket thumbnail in the market both a scroll handle and a selector. Each frame it swaps
 * its own sprite between the Alinmamis and Alinmis folders according to the PlayerPrefs key
 * "Rokt_" plus the sprite number, the same key RK_Satin_Al writes. Presses and drags are handed to
 * Scrool, and on release the thumbnail's number picks the large preview sprite in Roket and the
 * name and power text, which is then copied to the shadow text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Roket_Info_Ac : MonoBehaviour
{

    public GameObject Roket;
    public TextMesh Isım;
    public TextMesh Isım_Golge;
    bool satın_al;
    public Hakkinda_Scrool Scrool;
    // Start is called before the first frame update
    void Start()
    {
        // Resting collider size; OnMouseUp restores this exact value after a press has widened it.
        gameObject.GetComponent<BoxCollider2D>().size = new Vector2(8, 17.3f);
        satın_al = false;

    }

    // Update is called once per frame
    void Update()
    {

        if (PlayerPrefs.GetInt("Rokt_" + gameObject.GetComponent<SpriteRenderer>().sprite.name) == 0)
        {
            // The lookup relies on the sprite name staying the same across swaps, so both folders
            // need a sprite named for every rocket number.
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmamis/" + gameObject.GetComponent<SpriteRenderer>().sprite.name);
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/" + gameObject.GetComponent<SpriteRenderer>().sprite.name);
        }
    }

    void OnMouseDown()
    {
        // The collider stays widened to 100 by 200 for as long as the button is held, and Scrool
        // receives the same press.
        gameObject.GetComponent<BoxCollider2D>().size = new Vector2(100, 200);
        Scrool.OnMouseDown();
    }

    void OnMouseDrag()
    {
        gameObject.GetComponent<BoxCollider2D>().size = new Vector2(100, 200);
        // Drag events are only forwarded; neither this sprite nor the preview changes while
        // dragging.
        Scrool.OnMouseDrag();
    }

    void OnMouseUp()
    {
        gameObject.GetComponent<BoxCollider2D>().size = new Vector2(8, 17.3f);
        Scrool.OnMouseUp();
        // Any release updates the preview, including the end of a scroll drag. Power is five times
        // the number, so "7" gives 35; a name outside "1" to "12" leaves Roket and Isım unchanged.
        if (GetComponent<SpriteRenderer>().sprite.name == "1")
        {
            // The preview always uses the Alinmis art, whether or not the rocket has been bought.
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/1");
            Isım.text = "ADI: PATATES\nGUCU: 5";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "2")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/2");
            Isım.text = "ADI: MURAT 131\nGUCU: 10";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "3")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/3");
            Isım.text = "ADI: APOLLO 11\nGUCU: 15";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "4")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/4");
            Isım.text = "ADI: RIFAT\nGUCU: 20";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "5")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/5");
            Isım.text = "ADI: RUJ\nGUCU: 25";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "6")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/6");
            Isım.text = "ADI: SIVRI BIBER\nGUCU: 30";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "7")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/7");
            Isım.text = "ADI: KUCUK MARPUC\nGUCU: 35";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "8")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/8");
            Isım.text = "ADI: BUYUK MARPUC\nGUCU: 40";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "9")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/9");
            Isım.text = "ADI: PURO XLX\nGUCU: 45";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "10")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/10");
            Isım.text = "ADI: BOCEK\nGUCU: 50";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "11")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/11");
            Isım.text = "ADI: TRITICUM\nGUCU: 55";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "12")
        {
            Roket.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/12");
            Isım.text = "ADI: BROKOLI\nGUCU: 60";
        }



        // Runs even when no branch matched, so the shadow always mirrors Isım.
        Isım_Golge.text = Isım.text;

    }
}
