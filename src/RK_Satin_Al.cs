/*
 * Drives a shop button for one head or rocket item, named by the first four characters of the
 * object name plus the number in Kafa_Spr's sprite name, such as "Kafa" and "3". Ownership lives
 * in PlayerPrefs under keys like "Kafa_3" (1 owned, 0 or missing not), the selection under
 * "Kullanılan_Kafa" and the balance under "Elmas", which Purchaser also writes. Update redraws the
 * button from these keys each frame; OnMouseUp selects an owned item or hands an unowned one and
 * its FiyatAl price to Satın_Al.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class RK_Satin_Al : MonoBehaviour
{
    public GameObject Button;
    public GameObject Gölge;
    public GameObject Sounds;
    public GameObject Elmas_Yetersiz;
    public SpriteRenderer Kafa_Spr;
    public TextMesh Button_T;
    RectTransform Bt;
    RectTransform Gölg;

    string Tür;

    bool Satın_Al_Kontrol;
    AudioClip Ses_Dosyası;
    AudioSource Ses_Source;

    int hangi_kafa;

    void Start()
    {

        Ses_Source = Sounds.GetComponent<AudioSource>();
        Bt = Button.GetComponent<RectTransform>();
        Gölg = Gölge.GetComponent<RectTransform>();
        // Substring throws if the object name is shorter than four characters; the same prefix is
        // recomputed in Update, OnMouseUp and FiyatAl.
        Tür = gameObject.name.Substring(0, 4);
        // Replaces any TextMesh assigned in the Inspector with the first one found on this object
        // or its children.
        Button_T = gameObject.GetComponentInChildren<TextMesh>();
    }


    void Update()
    {
        Tür = gameObject.name.Substring(0, 4);
        // GetInt returns 0 for a missing key, so an item never bought shows as for sale; stored
        // values other than 0 and 1 leave the button as last drawn.
        if (PlayerPrefs.GetInt(Tür + "_" + Kafa_Spr.sprite.name) == 0)
        {
            Gölg.GetComponent<Image>().color = new Color32(18, 121, 165, 255);
            Bt.GetComponent<Image>().color = new Color32(20, 184, 255, 255);
            Bt.sizeDelta = new Vector2(15, 17);
            Gölg.sizeDelta = new Vector2(15, 17);
            gameObject.GetComponentInChildren<TextMesh>().text = FiyatAl() + "\nElmas";
        }
        else if (PlayerPrefs.GetInt(Tür + "_" + Kafa_Spr.sprite.name) == 1)
        {
            Gölg.GetComponent<Image>().color = new Color32(98, 169, 65, 255);
            Bt.GetComponent<Image>().color = new Color32(127, 225, 80, 255);
            Bt.sizeDelta = new Vector2(15, 12);
            Gölg.sizeDelta = new Vector2(15, 12);

            // Item "3" shows SECILI only while Kullanılan_Kafa is 3; the sprite name must parse as
            // an integer.
            if (PlayerPrefs.GetInt("Kullanılan_" + Tür) != int.Parse(Kafa_Spr.sprite.name))
            {
                gameObject.GetComponentInChildren<TextMesh>().text = "KULLAN";
            }
            else
            {
                gameObject.GetComponentInChildren<TextMesh>().text = "SECILI";
            }
        }
    }

    void OnMouseUp()
    {
        Tür = gameObject.name.Substring(0, 4);
       // This check runs before the purchase branch, so a click that buys an item skips it;
       // Satın_Al selects the item itself.
       if(PlayerPrefs.GetInt(Tür+"_"+Kafa_Spr.sprite.name)==1)
        {
            PlayerPrefs.SetInt("Kullanılan_" + Tür, int.Parse(Kafa_Spr.sprite.name));
        }
        if (PlayerPrefs.GetInt(Tür + "_" + Kafa_Spr.sprite.name) == 0)
        {
            Satın_Al(Tür, int.Parse(Kafa_Spr.sprite.name), FiyatAl());
        }

        
    }

    private int FiyatAl()
    {
        Tür = gameObject.name.Substring(0, 4);
        int Fiyat = 0;
        if (Tür == "Kafa")
        {
            if (Kafa_Spr.sprite.name == "1")
            {
                Fiyat = 0;
            }
            else if (Kafa_Spr.sprite.name == "2")
            {
                Fiyat = 150;
            }
            else if (Kafa_Spr.sprite.name == "3" || Kafa_Spr.sprite.name == "4" || Kafa_Spr.sprite.name == "5")
            {
                Fiyat = 250;
            }
            else if (Kafa_Spr.sprite.name == "6" || Kafa_Spr.sprite.name == "7")
            {
                Fiyat = 500;
            }
            else if (Kafa_Spr.sprite.name == "8")
            {
                Fiyat = 750;
            }
            else if (Kafa_Spr.sprite.name == "9" || Kafa_Spr.sprite.name == "10")
            {
                Fiyat = 1000;
            }
        }
        else if (Tür == "Rokt")
        {
            // Rocket prices rise by 150 per step from a free first one: sprite "4" costs (4 - 1) *
            // 150 = 450. Any other prefix, or a head number outside 1 to 10, costs 0.
            Fiyat = (int.Parse(Kafa_Spr.sprite.name) - 1) * 150;
        }
        return Fiyat;
    }

    void Satın_Al(string Alınan, int Obj_ID, int Fiyat)
    {

        // With 300 diamonds and a price of 250 the buy succeeds and leaves 50; at a price of 500
        // only the warning object is shown.
        if (PlayerPrefs.GetInt("Elmas") >= Fiyat)
        {
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") - Fiyat);
          PlayerPrefs.SetInt(Alınan + "_" + Obj_ID, 1);
            PlayerPrefs.SetInt("Kullanılan_" + Alınan, Obj_ID);
            hangi_kafa = PlayerPrefs.GetInt("Kullanılan_Kafa");
            if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
            {
                if (gameObject.tag == "Kafa_Alma")//Kafanın kendi geri bildirimi
                {
                    // Integer Random.Range excludes its upper bound, so these branches pick clip 1
                    // to 3, 1 to 4 or 1 to 2; ID 9 is taken by this first branch.
                    if (Obj_ID == 1 || Obj_ID == 2 || Obj_ID == 3 || Obj_ID == 5 || Obj_ID == 7 || Obj_ID == 8 || Obj_ID == 9)
                    {
                        Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + Obj_ID + "/Anasayfa/" + Random.Range(1, 4));

                    }
                    else if (Obj_ID == 4 || Obj_ID == 6 || Obj_ID == 9)
                    {
                        Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + Obj_ID + "/Anasayfa/" + Random.Range(1, 5));

                    }
                    else if (Obj_ID == 10)
                    {
                        Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + Obj_ID + "/Anasayfa/" + Random.Range(1, 3));

                    }
                    Ses_Source.clip = Ses_Dosyası;
                    Ses_Source.Play();

                }
            }
                
        }
        else
        {
            Elmas_Yetersiz.SetActive(true);
        }
        


    }
}
