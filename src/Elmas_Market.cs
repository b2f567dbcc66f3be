/*
 * Sets up first-launch defaults, shows the gem balance and runs the head and rocket shop, using
 * PlayerPrefs as the only store shared between these scripts. Ilk_Defa_Baslama seeds every key
 * once and marks that with "Ilk". The display scripts read keys such as "Elmas" and "<kind>_<n>"
 * every frame, so whatever a purchase writes shows up on the next frame without any direct link
 * between objects. Keys are built by joining strings, so GameObject names and sprite names must
 * follow the same patterns the keys use.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class Elmas_Market : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Mirrors the "Elmas" balance into a TextMesh, reading it again every frame so gem changes made by
/// other scripts appear without being pushed here.
/// </summary>
public class Elmas_Text_Goster : MonoBehaviour
{
    TextMesh This_Text;
    // Start is called before the first frame update
    void Start()
    {
        // Takes the TextMesh on this same object, so that component must be present or the text
        // assignments below fail.
        This_Text = GetComponent<TextMesh>();

        // Concatenating with an empty string turns the int into text; a missing key reads as 0, so
        // 0 is shown before first-run seeding.
        This_Text.text = "" + PlayerPrefs.GetInt("Elmas");

    }

    // Update is called once per frame
    void Update()
    {
        This_Text.text = "" + PlayerPrefs.GetInt("Elmas");
    }
}


/// <summary>
/// On start, registers for push notifications, keeps the screen awake and, on first launch only,
/// writes the full set of default progress keys.
/// </summary>
public class Ilk_Defa_Baslama : MonoBehaviour
{
    /// <summary>
    /// Seconds since Start, reset in Start and accumulated in Update.
    /// </summary>
    double Toplam_Süre;








    // Start is called before the first frame update




    private void OnApplicationQuit()
    {


    }











    void Start()
    {
        Toplam_Süre = 0;


        // The opened-notification callback is attached in the builder chain before EndInit
        // completes setup, so it is registered from the first launch.
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", null).HandleNotificationOpened(HandleNotificationOpened).EndInit();

        // Notifications that arrive while the app is in the foreground are shown as system
        // notifications.
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;





        // Stops the device from dimming or locking the screen while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;





        // A missing "Ilk" key reads as 0, so this block runs on a fresh install; the flag is
        // written only after all defaults, so a complete run happens once and is then skipped
        // while the key stays stored.
        if (PlayerPrefs.GetInt("Ilk") == 0)
        {
            //Normal değişkenler sıfırlandı

            PlayerPrefs.SetInt("Gunluk_Hak", 3);

            // For characters 1 to 11 and slots 1 to 4, this clears 44 keys of each skill pattern,
            // for example "3_2x_Skill_SatınAl_7".
            for (int i = 1; i < 12; i++)
            {

                for (int j = 1; j < 5; j++)
                {

                    PlayerPrefs.SetInt(j + "_2x_Skill_SatınAl_" + i, 0);

                    PlayerPrefs.SetInt(j + "_Roket_Skill_Al_" + i, 0);
                }


                //Karakterlerin level bilgileri

                PlayerPrefs.SetInt("Gerekli_" + i + "_Exp", 250);

                // Every character from 1 to 11 starts at level 1 with 0 experience and needs 250
                // experience to advance; Kafa_On_Izleme shows the "_Level" value.
                PlayerPrefs.SetInt("Kafa_" + i + "_Exp", 0);

                PlayerPrefs.SetInt("Kafa_" + i + "_Level", 1);

            }



            //Karakter Kafa, Rokra ve paketleri karakter kullanabilecek hale getirildi

            for (int i = 2; i <= 13; i++)
            {
                // Items 2 to 13 of both kinds start unowned; item 1 is made owned further down,
                // and Kafa_Satin_Al reads these same "Rokt_<n>" and "Kafa_<n>" keys.
                PlayerPrefs.SetInt("Rokt_" + i, 0);
                PlayerPrefs.SetInt("Kafa_" + i, 0);



                // Clothing keys are cleared only for i from 2 to 4, each with pieces 1 to 10, for
                // example "5_Kıyafet_3".
                if (i < 5)
                {
                    for (int j = 1; j < 11; j++)
                    {

                        PlayerPrefs.SetInt(j + "_Kıyafet_" + i, 0);
                        PlayerPrefs.SetInt(j + "_Short_" + i, 0);
                        PlayerPrefs.SetInt(j + "_Ayakkabı_" + i, 0);
                    }
                }






            }





            //Karakteler silinen paketleri ve ayakkabıları software da bu değişkenler sayesinde akılda tutar

            for (int i = 1; i < 12; i++)
            {
                // For characters 1 to 11, the last-remembered and the currently used outfit piece
                // both default to index 1.
                PlayerPrefs.SetInt(i + "_En_Son_Ayakkabı", 1);
                PlayerPrefs.SetInt(i + "_En_Son_Short", 1);
                PlayerPrefs.SetInt(i + "_En_Son_Kıyafet", 1);







                PlayerPrefs.SetInt(i + "_Kullanılan_Kıyafet", 1);
                PlayerPrefs.SetInt(i + "_Kullanılan_Short", 1);
                PlayerPrefs.SetInt(i + "_Kullanılan_Ayakkabı", 1);






                // Piece 1 of each outfit kind is marked owned, which matches the indexes above.
                PlayerPrefs.SetInt(i + "_Kıyafet_1", 1);
                PlayerPrefs.SetInt(i + "_Short_1", 1);
                PlayerPrefs.SetInt(i + "_Ayakkabı_1", 1);
            }










            // Written only after the loops, so a launch that never reaches this line seeds again
            // next time.
            PlayerPrefs.SetInt("Ilk", 1);

            PlayerPrefs.SetInt("Elmas", 0);


            // Item 1 of each kind is owned and selected, so its shop button shows SECILI; the
            // "Kullanılan_" keys hold an item number, not a flag.
            PlayerPrefs.SetInt("Rokt_1", 1);

            PlayerPrefs.SetInt("Kafa_1", 1);

            PlayerPrefs.SetInt("Kullanılan_Kafa", 1);

            PlayerPrefs.SetInt("Kullanılan_Rokt", 1);





            // Sound switch: the shop scripts load and play voice clips only while this equals 1.
            PlayerPrefs.SetInt("Ses_seviyesi", 1);



            PlayerPrefs.SetInt("HighScore", 0);

            PlayerPrefs.SetInt("Score", 0);

            PlayerPrefs.SetInt("Toplanan_Elmas", 0);

            PlayerPrefs.SetInt("Toplanan_Roket", 0);

        }

    }


    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {

    }






    // Update is called once per frame
    void Update()
    {

        // Adds the frame time each frame, giving elapsed seconds since Start.
        Toplam_Süre += Time.deltaTime;



    }
}


/// <summary>
/// A shop slot for one head: each frame it swaps its own sprite between owned and unowned art based
/// on the saved ownership key, and a click previews that head on Kafa, sets the name labels and
/// plays a voice clip.
/// </summary>
public class Kafa_On_Izleme : MonoBehaviour
{
    public GameObject Kafa;

    /// <summary>
    /// The first four characters of the object name, such as "Kafa" or "Rokt", used as the key
    /// prefix.
    /// </summary>
    string Tür;



    public GameObject Sounds;




    public TextMesh Isım;

    public TextMesh Isım_Golge;




    public GameObject Level_Bar;

    public TextMesh Level_Info_Text;





    AudioClip Ses_Dosyası;

    AudioSource Ses_Source;



    int Random_Ses;


    // Start is called before the first frame update
    void Start()
    {

        // Start runs before any click, so the AudioSource is ready when Ses_Ac plays; Sounds must
        // carry one.
        Ses_Source = Sounds.GetComponent<AudioSource>();


    }

    // Update is called once per frame
    void Update()
    {

        Tür = gameObject.name.Substring(0, 4);

        // A slot named "Kafa_3" whose sprite is "3" reads key "Kafa_3". Both art folders hold
        // sprites with the same names, so sprite.name stays the same after each swap and the
        // lookup can repeat every frame.
        if (PlayerPrefs.GetInt(Tür + "_" + gameObject.GetComponent<SpriteRenderer>().sprite.name) == 0)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmamis/" + gameObject.GetComponent<SpriteRenderer>().sprite.name);

            // Only the slot whose name equals "Kafa_" plus its sprite name has a level bar, and it
            // is hidden while the head is unowned.
            if (gameObject.name == "Kafa_" + gameObject.GetComponent<SpriteRenderer>().sprite.name)
            {
                Level_Bar.SetActive(false);
            }


        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/" + gameObject.GetComponent<SpriteRenderer>().sprite.name);

            if (gameObject.name == "Kafa_" + gameObject.GetComponent<SpriteRenderer>().sprite.name)
            {
                Level_Bar.SetActive(true);

                // Shows the saved level, which first-run seeding sets to 1.
                Level_Info_Text.text = "" + PlayerPrefs.GetInt("Kafa_" + gameObject.GetComponent<SpriteRenderer>().sprite.name + "_Level");
            }
        }




    }



    /// <summary>
    /// Plays a random voice clip from "Sesler/&lt;id&gt;/Anasayfa/" when sound is on. Integer
    /// Random.Range excludes its upper bound, so (1, 4) picks 1 to 3, (1, 5) picks 1 to 4 and (1,
    /// 3) picks 1 to 2. For an id that matches no branch, the field still holds the last clip
    /// loaded, and that clip is assigned again.
    /// </summary>
    void Ses_Ac(int Obj_ID)
    {

        if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
        {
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




    private void OnMouseDown()
    {
        // Chooses the preview from the clicked slot's sprite name, "1" to "10", and always loads
        // owned art into Kafa, so a head can be previewed before it is bought.
        if (GetComponent<SpriteRenderer>().sprite.name == "1")
        {
            Ses_Ac(1);
            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/1");
            Isım.text = "Player\nOne\n@playerone";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "2")
        {
            Ses_Ac(2);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/2");
            Isım.text = "Player\nTwo\n@playertwo";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "3")
        {
            Ses_Ac(3);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/3");
            Isım.text = "Player\nThree\n@playerthree";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "4")
        {
            Ses_Ac(4);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/4");
            Isım.text = "Player\nFour\n@playerfour";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "5")
        {
            Ses_Ac(5);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/5");
            Isım.text = "Player\nFive\n@playerfive";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "6")
        {
            Ses_Ac(6);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/6");
            Isım.text = "Player\nSix\n@playersix";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "7")
        {
            Ses_Ac(7);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/7");
            Isım.text = "Player\nSeven\n@playerseven";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "8")
        {
            Ses_Ac(8);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/8");
            Isım.text = "Player\nEight\n@playereight";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "9")
        {
            Ses_Ac(9);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/9");
            Isım.text = "Player\nNine\n@playernine";
        }
        else if (GetComponent<SpriteRenderer>().sprite.name == "10")
        {
            Ses_Ac(10);

            Kafa.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/10");
            Isım.text = "Player\nTen\n@playerten";
        }



        // Runs after the whole chain, so the shadow copies whichever name was set; if no branch
        // matched, it simply matches the text that was already there.
        Isım_Golge.text = Isım.text;
    }
}


/// <summary>
/// One buy or select button for a head or a rocket. Its object name gives the kind (first four
/// characters) and the item number (from character 16 on). Its parent sprite shows owned or unowned
/// art, and on a completed click it buys the item with gems or selects an owned one.
/// </summary>
public class Kafa_Satin_Al : MonoBehaviour
{


    /// <summary>
    /// This object's own SpriteRenderer, fetched in Start.
    /// </summary>
    SpriteRenderer SpriteRen;

    /// <summary>
    /// Parsed from Kafa_Spr's sprite name on each completed click; the purchase methods read it as
    /// the item number.
    /// </summary>
    int Item_ID;



    int Fiyat;







    string Tür;



    AudioClip Ses_Dosyası;

    AudioSource Ses_Source;



    public GameObject Button;

    public GameObject Gölge;







    public GameObject Sounds;



    public GameObject Elmas_Yetersiz;




    RectTransform Bt;

    RectTransform Gölg;








    public SpriteRenderer Kafa_Spr;


    public TextMesh Button_T;




    /// <summary>
    /// True only while the pointer is over this collider, so OnMouseUp acts only when the press is
    /// also released over the button.
    /// </summary>
    private bool Satın_Al_Kontrol;





    // Start is called before the first frame update
    void Start()
    {

        // Only head buttons play voice clips, so only objects tagged "Kafa_Alma" fetch the
        // AudioSource; rocket buttons do not need Sounds.
        if (gameObject.tag == "Kafa_Alma")
        {
            Ses_Source = Sounds.GetComponent<AudioSource>();
        }


        Bt = Button.GetComponent<RectTransform>();

        Gölg = Gölge.GetComponent<RectTransform>();

        Tür = gameObject.name.Substring(0, 4);

        SpriteRen = GetComponent<SpriteRenderer>();












        // Kontrol_Et uses Bt and Gölg, so it has to run after they are set above.
        Kontrol_Et();


        Butonları_Al();




    }


    void Butonları_Al()
    {
        Button_T = gameObject.GetComponentInChildren<TextMesh>();
    }



    // Update is called once per frame
    void Update()
    {

        // References are fetched again every frame, and FixedUpdate also calls Kontrol_Et, so the
        // button look follows PlayerPrefs every frame and every physics step.
        if (gameObject.tag == "Kafa_Alma")
        {
            Ses_Source = Sounds.GetComponent<AudioSource>();
        }

        Bt = Button.GetComponent<RectTransform>();

        Gölg = Gölge.GetComponent<RectTransform>();

        Tür = gameObject.name.Substring(0, 4);

        SpriteRen = GetComponent<SpriteRenderer>();

        Kontrol_Et();




        Butonları_Al();



    }




    /// <summary>
    /// Marks items 2 to 12 of this kind unowned and selects item 1, which is the same state
    /// first-run seeding leaves.
    /// </summary>
    void Sıfırla()
    {
        for (int i = 2; i <= 12; i++)
        {
            PlayerPrefs.SetInt(Tür + "_" + i, 0);
        }



        PlayerPrefs.SetInt("Kullanılan_" + Tür, 1);



    }




    /// <summary>
    /// Styles the button from saved ownership. The name's characters from index 16 are compared
    /// with each i from 1 to 12, so a suffix of "7" matches only i = 7. A name shorter than 16
    /// characters makes Substring throw. Owned buttons turn green and shorter, with a KULLAN or
    /// SECILI label; unowned ones turn blue and taller, and their label is left as it is.
    /// </summary>
    void Kontrol_Et()
    {
        Tür = gameObject.name.Substring(0, 4);

        Butonları_Al();


        for (int i = 1; i <= 12; i++)
        {

            if (gameObject.name.Substring(16, gameObject.name.Length - 16) == i.ToString() && PlayerPrefs.GetInt(Tür + "_" + i) == 1)
            {
                if (gameObject.tag == "Kafa_Alma")
                {
                    Bt.GetComponent<Image>().color = new Color32(98, 169, 65, 255);

                    Gölg.GetComponent<Image>().color = new Color32(127, 225, 80, 255);


                    // Owned head buttons are 15 by 12 and unowned ones 15 by 17; rocket buttons
                    // are 11 by 9 and 11 by 15.
                    Bt.sizeDelta = new Vector2(15, 12);

                    Gölg.sizeDelta = new Vector2(15, 12);

                }
                else if (gameObject.tag == "Roket_Alma")
                {
                    Bt.GetComponent<Image>().color = new Color32(98, 169, 65, 255);

                    Gölg.GetComponent<Image>().color = new Color32(127, 225, 80, 255);



                    Bt.sizeDelta = new Vector2(11, 9);

                    Gölg.sizeDelta = new Vector2(11, 9);

                }







                gameObject.transform.parent.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_" + Tür + "_Market/Alinmis/" + i);



                // "Kullanılan_<kind>" holds the selected item number. This label also decides what
                // a click does, because the purchase methods select an owned item only while the
                // label reads KULLAN.
                if (PlayerPrefs.GetInt("Kullanılan_" + Tür) != i)
                {
                    gameObject.GetComponentInChildren<TextMesh>().text = "KULLAN";
                }
                else
                {
                    gameObject.GetComponentInChildren<TextMesh>().text = "SECILI";
                }













            }
            else if (gameObject.name.Substring(16, gameObject.name.Length - 16) == i.ToString() && PlayerPrefs.GetInt(Tür + "_" + i) != 1)
            {
                if (gameObject.tag == "Kafa_Alma")
                {
                    Bt.GetComponent<Image>().color = new Color32(18, 121, 165, 255);

                    Gölg.GetComponent<Image>().color = new Color32(20, 184, 255, 255);




                    Bt.sizeDelta = new Vector2(15, 17);

                    Gölg.sizeDelta = new Vector2(15, 17);

                }
                else if (gameObject.tag == "Roket_Alma")
                {
                    Bt.GetComponent<Image>().color = new Color32(18, 121, 165, 255);

                    Gölg.GetComponent<Image>().color = new Color32(20, 184, 255, 255);



                    Bt.sizeDelta = new Vector2(11, 15);

                    Gölg.sizeDelta = new Vector2(11, 15);

                }





                // The unowned branch changes only the colors, size and art, not the label text.
                gameObject.transform.parent.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_" + Tür + "_Market/Alinmamis/" + i);


            }


        }


    }







    void FixedUpdate()
    {
        Kontrol_Et();
    }









    /// <summary>
    /// Buys when the balance covers the price: it deducts the gems, marks the item owned and
    /// selects it at once. With 450 gems and a price of 400, the balance drops to 50, "Kafa_3"
    /// becomes 1 and "Kullanılan_Kafa" becomes 3. A price of 0 succeeds even with 0 gems. If the
    /// balance is too low, only Elmas_Yetersiz is shown and PlayerPrefs stays as it was.
    /// </summary>
    void Satın_Al(string Alınan, int Obj_ID, int Fiyat)
    {
        if (PlayerPrefs.GetInt("Elmas") >= Fiyat)
        {
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") - Fiyat);

            PlayerPrefs.SetInt(Alınan + "_" + Obj_ID, 1);

            PlayerPrefs.SetInt("Kullanılan_" + Alınan, Obj_ID);




            if (PlayerPrefs.GetInt("Ses_seviyesi") == 1 && gameObject.tag == "Kafa_Alma")
            {
                // Purchase voice clips are picked from 1 to 2, because the upper bound is
                // excluded.
                Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + Obj_ID + "/Anasayfa/" + Random.Range(1, 3));

                Ses_Source.clip = Ses_Dosyası;

                Ses_Source.Play();
            }
        }
        else
        {
            Elmas_Yetersiz.SetActive(true);
        }
    }


    /// <summary>
    /// Same clip choice as the preview script's Ses_Ac, and like it plays only while "Ses_seviyesi"
    /// is 1; it is reached only from the head branch, where Ses_Source was set.
    /// </summary>
    void Ses_Ac(int Obj_ID)
    {
        if (PlayerPrefs.GetInt("Ses_seviyesi") != 1) return;
        if (Obj_ID == 1 || Obj_ID == 2 || Obj_ID == 3 || Obj_ID == 5 || Obj_ID == 7 || Obj_ID == 8 || Obj_ID == 9)
        {
            Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + Obj_ID + "/Anasayfa/" + Random.Range(1, 4));
            print("Burda");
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


    /// <summary>
    /// Handles head buttons only. Prices by item are 1→0, 2→200, 3→400, 4→500, then rising by 10 up
    /// to 9→550. An unowned item is bought; an owned one is selected only while its label reads
    /// KULLAN. Items 1 to 3 and 7 also play a voice on selection, and item numbers above 9 do
    /// nothing here.
    /// </summary>
    void Kafa_Satın_Alma()
    {

        Tür = gameObject.name.Substring(0, 4);

        // Fetches the label again so the KULLAN check reads the current text.
        Butonları_Al();




        if (Tür == "Kafa")
        {
            if (Item_ID == 1)
            {
                if (PlayerPrefs.GetInt("Kafa_1") != 1)
                {
                    Satın_Al(Tür, Item_ID, 0);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);


                    Ses_Ac(Item_ID);
                }



            }
            else if (Item_ID == 2)
            {
                if (PlayerPrefs.GetInt("Kafa_2") != 1)
                {
                    Satın_Al(Tür, Item_ID, 200);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);



                    Ses_Ac(Item_ID);
                }



            }
            else if (Item_ID == 3)
            {
                if (PlayerPrefs.GetInt("Kafa_3") != 1)
                {
                    Satın_Al(Tür, Item_ID, 400);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);



                    Ses_Ac(Item_ID);
                }



            }
            else if (Item_ID == 4)
            {
                if (PlayerPrefs.GetInt("Kafa_4") != 1)
                {
                    Satın_Al(Tür, Item_ID, 500);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);
                }




            }
            else if (Item_ID == 5)
            {
                if (PlayerPrefs.GetInt("Kafa_5") != 1)
                {
                    Satın_Al(Tür, Item_ID, 510);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);
                }



            }
            else if (Item_ID == 6)
            {
                if (PlayerPrefs.GetInt("Kafa_6") != 1)
                {
                    Satın_Al(Tür, Item_ID, 520);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);
                }



            }
            else if (Item_ID == 7)
            {
                if (PlayerPrefs.GetInt("Kafa_7") != 1)
                {
                    Satın_Al(Tür, Item_ID, 530);
                }
                else if (Button_T.text == "KULLAN")
                {

                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);



                    if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
                    {
                        // Integer range 1 to 5, a wider choice than Ses_Ac gives item 7.
                        Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + 7 + "/Anasayfa/" + Random.Range(1, 6));

                        Ses_Source.clip = Ses_Dosyası;

                        Ses_Source.Play();
                    }



                }



            }
            else if (Item_ID == 8)
            {
                if (PlayerPrefs.GetInt("Kafa_8") != 1)
                {
                    Satın_Al(Tür, Item_ID, 540);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);
                }



            }
            else if (Item_ID == 9)
            {
                if (PlayerPrefs.GetInt("Kafa_9") != 1)
                {
                    Satın_Al(Tür, Item_ID, 550);
                }
                else if (Button_T.text == "KULLAN")
                {
                    PlayerPrefs.SetInt("Kullanılan_Kafa", Item_ID);
                }



            }





        }
    }









    /// <summary>
    /// Rocket prices follow 200 × (id − 1): rocket 1 costs 0, rocket 4 costs 600 and rocket 12
    /// costs 2200.
    /// </summary>
    void Roket_Satın_Alma()
    {
        Tür = gameObject.name.Substring(0, 4);


        if (Tür == "Rokt")
        {
            if (PlayerPrefs.GetInt("Rokt_" + Item_ID) != 1)
            {
                Satın_Al(Tür, Item_ID, 200 * (Item_ID - 1));
            }
            else if (Button_T.text == "KULLAN")
            {
                PlayerPrefs.SetInt("Kullanılan_Rokt", Item_ID);


            }


        }

    }







    void OnMouseEnter()
    {
        Satın_Al_Kontrol = true;
    }

    void OnMouseExit()
    {
        Satın_Al_Kontrol = false;
    }



    /// <summary>
    /// Both purchase methods are called, and each returns at once unless the name prefix matches
    /// its kind, so only one of them acts on a click.
    /// </summary>
    void OnMouseUp()
    {
        if (Satın_Al_Kontrol)
        {

            // The sprite name must be an integer string, or int.Parse throws a FormatException.
            Item_ID = int.Parse(Kafa_Spr.sprite.name);

            Kafa_Satın_Alma();




            Roket_Satın_Alma();
        }

    }


}
