/*
 * Animates a layered 2D character built from head, body, upper, short and shoe sprite renderers.
 * Start and Yeniden pick a body folder from the stored head, load each outfit frame into the
 * *_Dizi renderer arrays through Kıyafetleri_Degistir, and reset the frame timer. On every frame,
 * Update mirrors the sprites according to the device's sideways tilt, then copies frames from
 * those arrays onto the visible renderers. When Zemin_Sabit is tagged Yok, it plays an idle frame
 * or a four-frame walk cycle paced by horizontal speed. When it is tagged Sabit_Zemin, it picks a
 * falling, rising or tilted rising pose from vertical speed and tilt. The arrays act as a frame
 * cache that must be filled before Update reads them.
 */
using UnityEngine;

public class Animasyon : MonoBehaviour
{
    /// <summary>
    /// Seconds accumulated since the last walk frame change; it is reset to 0 on each change.
    /// </summary>
    private float Anim_Hizi;
    /// <summary>
    /// Seconds between walk frames. It is public, but Start, Yeniden and Update overwrite it, so an
    /// inspector value does not last.
    /// </summary>
    public float Anim_Hizi_Ayar;
    /// <summary>
    /// Body folder number used in every resource path: 2 for head 1, 3 for head 6, and 1 for any
    /// other head.
    /// </summary>
    private int Hangi_Govde;

    public GameObject Sensor_Settings;

    public GameObject Pause_Play_Screen;

    public GameObject Zemin_Sabit;

    /// <summary>
    /// Frame caches. Only element 0 of Kafa_Dizi is read, while the body, upper, short and shoe
    /// arrays need eight elements, indices 0 to 7, which Kıyafetleri_Degistir fills.
    /// </summary>
    public SpriteRenderer[] Kafa_Dizi;

    public SpriteRenderer[] Gövde_Dizi;

    public SpriteRenderer[] Upper_Dizi;

    public SpriteRenderer[] Short_Dizi;
    public SpriteRenderer[] Shoe_Dizi;

    public TextMesh Sensor_Kac;



    //Market Char
    public Character Karakter_Script;

    /// <summary>
    /// Visible renderers that Update fills from the caches each frame.
    /// </summary>
    public SpriteRenderer Kafa;
    public SpriteRenderer Upper;
    public SpriteRenderer Short;
    public SpriteRenderer Govde;
    public SpriteRenderer Shoe;

    /// <summary>
    /// Walk frame counter, kept in 1..4 and mapped to cache indices 4..7.
    /// </summary>
    int sayac;
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs returns 0 for a missing Kullanılan_Kafa, which falls to the else branch and
        // body folder 1.
        if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 1)
        {
            Hangi_Govde = 2;
        }
        else if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 6)
        {
            Hangi_Govde = 3;
        }
        else
        {
            Hangi_Govde = 1;
        }

        // Must come after the Hangi_Govde choice, since every path it loads contains that folder
        // number.
        Kıyafetleri_Degistir();
        PlayerPrefs.SetInt("Dokundu", 0);
        // Update advances the walk cycle only while Animasyon_Acik is 1, so this re-enables it.
        PlayerPrefs.SetInt("Animasyon_Acik", 1);
        // Starting the timer at 0 and sayac at 1 makes index 4 the first walk frame drawn.
        Anim_Hizi = 0;
        sayac = 1;
        Anim_Hizi_Ayar = 0.4f;

    }

    // Animasyonu Restart Et//Resetleme
    public void Yeniden()
    {
        // Same reset as Start, but it can be called again later so that a changed head or outfit
        // is reloaded into the caches.
        if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 1)
        {
            Hangi_Govde = 2;
        }
        else if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 6)
        {
            Hangi_Govde = 3;
        }
        else
        {
            Hangi_Govde = 1;
        }

        Kıyafetleri_Degistir();
        PlayerPrefs.SetInt("Dokundu", 0);
        PlayerPrefs.SetInt("Animasyon_Acik", 1);
        Anim_Hizi = 0;
        sayac = 1;
        Anim_Hizi_Ayar = 0.4f;
    }




    void Resim_Degis()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The 0.## format keeps at most two decimals; for example, 0.1234 shows as 0.12.
        Sensor_Kac.text = Input.acceleration.x.ToString("0.##");
        // Facing changes only while time runs at normal speed, so a game stopped with timeScale 0
        // keeps its last facing.
        if (Time.timeScale == 1)
        {
          
                // Tilt between -0.04 and 0.04 is a dead zone that leaves the current facing as it
                // is. Beyond it, tilting to the positive side sets flipX on all five renderers and
                // tilting to the negative side clears it.
                if (Input.acceleration.x > 0.04f)
                {
                    Kafa.flipX = true;
                    Govde.flipX = true;
                    Upper.flipX = true;
                    Short.flipX = true;
                    Shoe.flipX = true;
                }
                else if (Input.acceleration.x < -0.04f)
                {
                    Kafa.flipX = false;
                    Govde.flipX = false;
                    Upper.flipX = false;
                    Short.flipX = false;
                    Shoe.flipX = false;
                }
            
        }

        // The head sprite is copied from the cache every frame, so a reload by
        // Kıyafetleri_Degistir shows up without any further call.
        Kafa.sprite = Kafa_Dizi[0].sprite;
        if (Zemin_Sabit.tag == "Yok")
        {
            // Clears any tilt left from the Sabit_Zemin poses.
            Kafa.transform.localRotation = Quaternion.identity;

            // Horizontal speed within ±0.04 counts as standing: the head goes to its idle spot and
            // all parts show frame 0.
            if (GetComponent<Rigidbody2D>().velocity.x > -0.04f && GetComponent<Rigidbody2D>().velocity.x < 0.04f)
            {
                if (Kafa.flipX == true)
                {
                    // Both facings use x 0 here, so only the height differs from the walking head
                    // position.
                    Kafa.transform.localPosition = new Vector3(0f, 0.48f, Kafa.transform.localPosition.z);
                }
                else if (Kafa.flipX == false)
                {
                    Kafa.transform.localPosition = new Vector3(-0f, 0.48f, Kafa.transform.localPosition.z);
                }

                Govde.sprite = Gövde_Dizi[0].sprite;
                Upper.sprite = Upper_Dizi[0].sprite;
                Short.sprite = Short_Dizi[0].sprite;
                Shoe.sprite = Shoe_Dizi[0].sprite;
            }
            else
            {

                // Faster movement shortens the frame interval. Speed 0.5 gives 0.5 s per frame,
                // while speed 0.95 gives 0.05, which the floor raises to 0.1; any speed of 0.9 or
                // more ends at 0.1.
                Anim_Hizi_Ayar = (1 - Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x));

                if (Anim_Hizi_Ayar < 0.1f)
                {
                    Anim_Hizi_Ayar = 0.1f;
                }

                // The timer stops growing once it reaches the interval and waits there until a
                // frame is drawn.
                if (Anim_Hizi < Anim_Hizi_Ayar)
                    Anim_Hizi += Time.deltaTime;

                if (PlayerPrefs.GetInt("Animasyon_Acik") == 1)
                {
                    if (Anim_Hizi >= Anim_Hizi_Ayar)
                    {
                        // Wraps before use, so a sayac of 5 left from the previous step becomes 1
                        // and the indices stay within 4..7.
                        if (sayac > 4)
                        {
                            sayac = 1;
                        }

                        if (Kafa.flipX == true)
                        {
                            // Walking lowers the head and shifts it 0.075 toward the facing side.
                            Kafa.transform.localPosition = new Vector3(0.075f, 0.377f, Kafa.transform.localPosition.z);
                        }
                        else if (Kafa.flipX == false)
                        {
                            Kafa.transform.localPosition = new Vector3(-0.075f, 0.377f, Kafa.transform.localPosition.z);
                        }

                        // Example: sayac 1 draws cache index 4, which holds the body's Anim/5
                        // sprite. After index 7 the counter wraps, and index 4 comes round again.
                        Govde.sprite = Gövde_Dizi[sayac + 3].sprite;
                        Upper.sprite = Upper_Dizi[sayac + 3].sprite;
                        Short.sprite = Short_Dizi[sayac + 3].sprite;
                        Shoe.sprite = Shoe_Dizi[sayac + 3].sprite;
                        Anim_Hizi = 0;
                        sayac++;

                    }
                }
            }

        }

        else if (Zemin_Sabit.tag == "Sabit_Zemin")
        {
            // On Sabit_Zemin the head moves 0.1 toward the facing side on every frame, whatever
            // the pause state.
            if (Kafa.flipX == true)
            {
                Kafa.transform.localPosition = new Vector3(0.1f, 0.44f, Kafa.transform.localPosition.z);
            }
            else if (Kafa.flipX == false)
            {
                Kafa.transform.localPosition = new Vector3(-0.1f, 0.44f, Kafa.transform.localPosition.z);
            }

            // While Pause_Play_Screen is active, the pose is left as it was.
            if (Pause_Play_Screen.activeInHierarchy == false)
            {
                // Zero or downward vertical speed uses frame 1, with the head tilted -20 degrees
                // when flipped and 20 when not.
                if (GetComponent<Rigidbody2D>().velocity.y <= 0)
                {
                    //Eğimi Sıfırla sonra sprite değiştir
                    if (Kafa.flipX == true)
                    {
                        Kafa.transform.localEulerAngles = new Vector3(0, 0, -20);
                    }
                    else if (Kafa.flipX == false)
                    {
                        Kafa.transform.localEulerAngles = new Vector3(0, 0, 20);
                    }
                    Govde.sprite = Gövde_Dizi[1].sprite;
                    Upper.sprite = Upper_Dizi[1].sprite;
                    Short.sprite = Short_Dizi[1].sprite;
                    Shoe.sprite = Shoe_Dizi[1].sprite;
                }
                else
                {
                    // Rising with the device nearly level uses frame 2, and rising with a clear
                    // tilt uses frame 3. Both tilt the head opposite to the falling pose.
                    if (Input.acceleration.x > -0.04f && Input.acceleration.x < 0.04f)
                    {
                        if (Kafa.flipX == true)
                        {
                            Kafa.transform.localEulerAngles = new Vector3(0, 0, 20);
                        }
                        else if (Kafa.flipX == false)
                        {
                            Kafa.transform.localEulerAngles = new Vector3(0, 0, -20);
                        }
                        Govde.sprite = Gövde_Dizi[2].sprite;
                        Upper.sprite = Upper_Dizi[2].sprite;
                        Short.sprite = Short_Dizi[2].sprite;
                        Shoe.sprite = Shoe_Dizi[2].sprite;

                    }
                    else
                    {
                        if (Kafa.flipX == true)
                        {
                            Kafa.transform.localEulerAngles = new Vector3(0, 0, 20);
                        }
                        else if (Kafa.flipX == false)
                        {
                            Kafa.transform.localEulerAngles = new Vector3(0, 0, -20);
                        }
                        Govde.sprite = Gövde_Dizi[3].sprite;
                        Upper.sprite = Upper_Dizi[3].sprite;
                        Short.sprite = Short_Dizi[3].sprite;
                        Shoe.sprite = Shoe_Dizi[3].sprite;
                    }

                }
            }
        }
    }


    // Kıyafetleri Set Etmek için Fonksiyon
    void Kıyafetleri_Degistir()
    {
        // Each path joins the body folder, the outfit number saved under the head number plus
        // _Kullanılan_Kıyafet, and a frame from 1 to 8. For example, head 6 with 2 stored under
        // 6_Kullanılan_Kıyafet loads Karakter_Core_Sprite/Karakter_Upper_Market/3/2/1 into index
        // 0.
        Upper_Dizi[0].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 1);
        Upper_Dizi[1].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 2);
        Upper_Dizi[2].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 3);
        Upper_Dizi[3].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 4);
        Upper_Dizi[4].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 5);
        Upper_Dizi[5].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 6);
        Upper_Dizi[6].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 7);
        Upper_Dizi[7].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 8);


        // Shorts follow the same pattern with the key suffix _Kullanılan_Short, so each head keeps
        // its own saved choice.
        Short_Dizi[0].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 1);
        Short_Dizi[1].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 2);
        Short_Dizi[2].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 3);
        Short_Dizi[3].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 4);
        Short_Dizi[4].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 5);
        Short_Dizi[5].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 6);
        Short_Dizi[6].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 7);
        Short_Dizi[7].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 8);


        // Shoes follow the same pattern with the key suffix _Kullanılan_Ayakkabı.
        Shoe_Dizi[0].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 1);
        Shoe_Dizi[1].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 2);
        Shoe_Dizi[2].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 3);
        Shoe_Dizi[3].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 4);
        Shoe_Dizi[4].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 5);
        Shoe_Dizi[5].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 6);
        Shoe_Dizi[6].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 7);
        Shoe_Dizi[7].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 8);

        // The head has a single frame, named directly by the head number.
        Kafa_Dizi[0].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa/" + PlayerPrefs.GetInt("Kullanılan_Kafa"));


        // Body frames 1 to 4 come from the body folder and frames 5 to 8 from its Anim subfolder;
        // the walk cycle uses only the latter four.
        Gövde_Dizi[0].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/" + 1);
        Gövde_Dizi[1].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/" + 2);
        Gövde_Dizi[2].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/" + 3);
        Gövde_Dizi[3].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/" + 4);

        Gövde_Dizi[4].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/Anim/" + 5);
        Gövde_Dizi[5].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/Anim/" + 6);
        Gövde_Dizi[6].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/Anim/" + 7);
        Gövde_Dizi[7].sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/" + Hangi_Govde + "/Anim/" + 8);
    }
}
