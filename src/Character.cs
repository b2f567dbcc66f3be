/*
 * Runs one character of a vertical bounce game, in each frame and on each contact. Update counts
 * run time, plays the level-up text effect and the rocket launch hold, and keeps gravity in step
 * with the pause state. It also moves the camera with the character, calls Hareket for tilt
 * steering, and shows the try-again screen after a deep fall. Collision callbacks bounce the
 * character off "Zemin" and "Sabit_Zemin" objects, and trigger callbacks collect "Elmas" and
 * "Roket" objects, awarding experience through Exp_Ver. Much state passes through PlayerPrefs
 * keys: "Retry" set to 1 makes Update call Yeniden, "Skill_Kullandı" strengthens the next bounce,
 * and "Öncelik" ranks which effect sound may cut off another.
 */
using UnityEngine;
using UnityEngine.UI;
public class Character: MonoBehaviour
{
    public GameObject Main_Cam, Try_Now_Screen, Game_Over_Screen, Pause_Play_Screen, Roket_Patlama, Try_Now, Game_Over, Yıldız_Particle;

    public AudioSource Skill_Sesi;
    AudioClip Ses_Dosyası_Skill;
    public AudioSource Ziplama_Sesi;
    AudioClip Ses_Dosyası_Ziplama;
    /// <summary>
    /// Snapshot of the selected head's stored experience, level and required experience, taken in
    /// Start and Yeniden before Exp_Ver changes the stored values during the run.
    /// </summary>
    public int Eski_Exp, Eski_Level, Eski_Gerekli_Exp;
    /// <summary>
    /// Set only in Yeniden, never in Start.
    /// </summary>
    float Eski_exp_yüzdesi;
    public GameObject Level_Up_Screen, Level_Up_Text, Level_Up_Particle;
    public GameObject Sabit_Zemin, Score_Text, Sensor, Elmaslar, Pause_Menu, Pause_Button;
    RaycastHit2D hit;
    /// <summary>
    /// Set and cleared by contacts with "Yan_Zemin" objects, but only while the Pause copy is
    /// false.
    /// </summary>
    bool Yan_Zemin_Dokundu;
    bool Yon;
    /// <summary>
    /// Pause is read once in Start from Pause_Script and never refreshed, so Hareket and the
    /// side-contact handlers use that copy rather than the live Pause_Script.Pause. Zıplat is true
    /// when vertical speed rose since the previous frame, and a "Zemin" bounce fires only while it
    /// is true.
    /// </summary>
    bool Pause, Zıplat;
    /// <summary>
    /// Basladi makes the next Update clear Pause_Script.Pause once. durdur freezes tilt steering
    /// and gravity during a rocket hold.
    /// </summary>
    public bool Basladi,durdur;
    public Animator anim;
    public Animasyon Char_Animasyon;

    bool Ölme_Kontrol;
    /// <summary>
    /// Upward speed given on a bounce: 12.25 by default, more when a skill tier applies, plus the
    /// moving-platform bonus. It keeps its last value for "Sabit_Zemin" bounces.
    /// </summary>
    public float Zıp_Gücü;
    /// <summary>
    /// Kamera_ayar is the camera's height above the character, stepped by Update between about 0.5
    /// and 2.6. Gravity_Ayar is the gravity scale restored after every freeze.
    /// </summary>
    float Zıp_Bonus, Kayan_Zemin_Bonusu, Kamera_ayar, Gravity_Ayar;
    /// <summary>
    /// Zeminde_Bekleme counts stay callbacks on "Zemin" objects and forces a bounce at 5000.
    /// Döndürme_Anim_Say counts frames while this object's own Animator has "AC" set.
    /// </summary>
    int Zeminde_Bekleme, Döndürme_Anim_Say;
    float Hassasiyet, Hiz_Bonus, Ziplama_Bonus, Main_Cam_x, Main_Cam_y;
    /// <summary>
    /// Velocity recorded in Update before Hareket runs, so steering and bouncing reuse the vertical
    /// speed from that frame.
    /// </summary>
    float Char_velocity_y, Char_velocity_x;
    Vector2 Eski_Velocity;
    int Kullanılan_Roket;
    public Zemin_BG_Spawn Zemin_BG_Script;
    public Try_Now Try_Now_Script;
    public Pause_Start Pause_Script;
    public Score_Say Score_Say_Script;
    float Bonus_Sayac = 0, B = 0;
    Rigidbody2D Char_Rig;
    SpriteRenderer Char_Sprite;
    public GameObject Sounds;
    AudioClip Ses_Dosyası;
    AudioSource Ses_Source;
    /// <summary>
    /// Prepares the first run. Unlike Yeniden, it caches components and the Pause copy, and it does
    /// not zero velocity, reset gravity, hide the end screens, or reset the animation and platform
    /// scripts.
    /// </summary>
    void Start()
    {
        // The skill source holds "Bos" until a skill bounce loads the clip for the selected head.
        Ses_Dosyası_Skill = Resources.Load<AudioClip>("Bos");
        Skill_Sesi.clip = Ses_Dosyası_Skill;
        Ses_Dosyası_Ziplama = Resources.Load<AudioClip>("Sesler/Ziplama");
        Ziplama_Sesi.clip = Ses_Dosyası_Ziplama;
        // Keys are built from the selected head index, so for head 3 these read "Kafa_3_Exp",
        // "Kafa_3_Level" and "Gerekli_3_Exp".
        Eski_Exp = PlayerPrefs.GetInt("Kafa_"+ PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        Eski_Level = PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Level");
        Eski_Gerekli_Exp = PlayerPrefs.GetInt("Gerekli_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        PlayerPrefs.SetInt("Kullanılan_Zıplama", 0);
        PlayerPrefs.SetInt("Kullanılan_Uçma", 0);
        PlayerPrefs.SetInt("Görünen_Roket", 0);
        Score_Say_Script.Yeniden();
        Oyun_içi_sayac = 0;
        PlayerPrefs.SetInt("Takla_At",0);
        PlayerPrefs.SetInt("Skill_Kullandı",0);
        PlayerPrefs.SetInt("Roket_Sıfırla",1);
        PlayerPrefs.SetInt("X2_Sıfırla",1);
        Gravity_Ayar = 2f;
        // The component lookups must happen here, because Update and Hareket use Ses_Source and
        // Char_Rig from the first frame.
        Ses_Source = Sounds.GetComponent<AudioSource>();
        Char_Sprite = GetComponent<SpriteRenderer>();
        Char_Rig = GetComponent<Rigidbody2D>();
        Kamera_ayar = 2.6f;
        Ölme_Kontrol = false;
        Zıplat = false;
        Pause_Menu.SetActive(false);
        Pause_Button.SetActive(false);
        // Time scale goes back to 1 because the fall check in Update freezes it at 0.
        Time.timeScale = 1;
        // While tagged "Yok", contacts with this object do not match the "Sabit_Zemin" branch of
        // OnCollisionStay2D.
        Sabit_Zemin.tag = "Yok";
        Yan_Zemin_Dokundu = false;
        Zıp_Gücü = 12.25f;
        PlayerPrefs.SetInt("Toplanan_Elmas", 0);
        PlayerPrefs.SetInt("Toplanan_Roket", 0);
        PlayerPrefs.SetInt("Score", 0);
        Score_Text.SetActive(true);
        Hassasiyet = 1f;
        
        Bonus_Sayac = 0;
        Pause = Pause_Script.GetDurdur();
        Eski_Velocity = new Vector2(0, 0);
        Basladi = true;
        Main_Cam.transform.position = new Vector3(0, 0, -27);
        Pause_Play_Screen.SetActive(true);
        Char_Rig.gameObject.transform.position = new Vector3(0, -0.5f, 0);
        Score_Say_Script.Score = 0;
        Döndürme_Anim_Say = 0;
        PlayerPrefs.SetInt("Retry", 0);
        // Rocket level read here and read again when each launch ends.
        Kullanılan_Roket = PlayerPrefs.GetInt("Kullanılan_Rokt");
    }
    /// <summary>
    /// Resets a run in place when Update sees "Retry" equal to 1. It zeroes velocity, restores
    /// gravity, resets the animation and platform scripts, and hides the try-again and game-over
    /// screens. It writes "Retry" back to 0 last, so Update calls it once per request.
    /// </summary>
    public void Yeniden()
    {
        Ses_Dosyası_Skill = Resources.Load<AudioClip>("Bos");
        Skill_Sesi.clip = Ses_Dosyası_Skill;
        Ses_Dosyası_Ziplama = Resources.Load<AudioClip>("Sesler/Ziplama");
        Ziplama_Sesi.clip = Ses_Dosyası_Ziplama;
        PlayerPrefs.SetInt("Kullanılan_Zıplama", 0);
        PlayerPrefs.SetInt("Kullanılan_Uçma", 0);
        PlayerPrefs.SetInt("Görünen_Roket", 0); 
        Score_Say_Script.Yeniden();
        Oyun_içi_sayac = 0;
        Eski_Exp = PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        Eski_Level = PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Level");
        Eski_Gerekli_Exp = PlayerPrefs.GetInt("Gerekli_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        // The float cast keeps the fraction: 120 of a required 250 gives 0.48, not integer 0.
        Eski_exp_yüzdesi = (float)PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp")/ PlayerPrefs.GetInt("Gerekli_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        Char_Animasyon.Yeniden();
        Kamera_ayar = 2.6f;
        PlayerPrefs.SetInt("Takla_At", 0);
        PlayerPrefs.SetInt("Skill_Kullandı", 0);
        PlayerPrefs.SetInt("Roket_Sıfırla", 1);
        PlayerPrefs.SetInt("X2_Sıfırla", 1);
        Pause_Button.SetActive(false);
        Ölme_Kontrol = false;
        Zıplat = false;
        Pause_Menu.SetActive(false);
        Time.timeScale = 1;
        Sabit_Zemin.tag = "Yok";
        Yan_Zemin_Dokundu = false;
        PlayerPrefs.SetInt("Toplanan_Elmas", 0);
        PlayerPrefs.SetInt("Toplanan_Roket", 0);
        // Clears the speed carried over from the fall that ended the previous run.
        Char_Rig.velocity = new Vector2(0, 0);
        Score_Text.SetActive(true);
        Char_Rig.gameObject.transform.position = new Vector3(0, -0.5f, 0);
        Char_Rig.gravityScale = Gravity_Ayar;
        Zemin_BG_Script.Yeniden();
        Hassasiyet = 1f;
        Bonus_Sayac = 0;
        Eski_Velocity = new Vector2(0, 0);
        Main_Cam.transform.position = new Vector3(0, 0, -27);
        Pause_Play_Screen.SetActive(true);
        Basladi = true;
        Pause_Script.Pause = false;
        Game_Over_Screen.SetActive(false);
        Try_Now_Screen.SetActive(false);
        Kullanılan_Roket = PlayerPrefs.GetInt("Kullanılan_Rokt");
        Sabit_Zemin.SetActive(true);
        Score_Say_Script.Score = 0;
        Döndürme_Anim_Say = 0;
        PlayerPrefs.SetInt("Score", 0);
        PlayerPrefs.SetInt("Retry", 0);
    }
    /// <summary>
    /// Called from Update on unpaused frames. It sets horizontal speed from device tilt and keeps
    /// the vertical speed recorded in that frame.
    /// </summary>
    void Hareket()
    {

        // When the effect sound has finished, priority drops to 0 so any pickup or level-up sound
        // may play next.
        if (!Ses_Source.isPlaying)
        {
            PlayerPrefs.SetInt("Öncelik", 0);
        }

        if (!Pause && !durdur)
        {
            // The tilt is clamped to ±0.4 and scaled by 6. For example, 0.7 becomes 0.4, then 2.4,
            // which gives 2.5 × 2.4 = 6 units per second, the top horizontal speed.
            Hassasiyet = Input.acceleration.x;
            if(Hassasiyet > 0.4f)
            {
                Hassasiyet = 0.4f;
            }
            if(Hassasiyet < -0.4f)
            {
                Hassasiyet = -0.4f;
            }
            Hassasiyet *= 6;

            // Dead zone on the raw tilt: a tilt of 0.03 stops horizontal motion completely.
            if ((Input.acceleration.x < -0.04f || Input.acceleration.x > 0.04f))
            {
                Char_Rig.velocity = new Vector2(2.5f * Hassasiyet, Char_velocity_y);
            }
            else
            {
                Char_Rig.velocity = new Vector2(0, Char_velocity_y);
            }

            
        }

    }
    /// <summary>
    /// Removes gravity and stores the current velocity. Baslat restores the gravity but not this
    /// velocity.
    /// </summary>
    public void Durdur()
    {
        Char_Rig.gravityScale = 0;
        Eski_Velocity = Char_Rig.velocity;
    }
    /// <summary>
    /// Clearing Basladi skips the step in Update that clears Pause_Script.Pause on the first frame
    /// after a reset.
    /// </summary>
    public void Baslat()
    {
        Char_Rig.gravityScale = Gravity_Ayar;
        Basladi = false;
    }

    /// <summary>
    /// Runs each frame while Level_Up_Screen is active. It plays the particles and waits 50 frames,
    /// then grows the text by 2 per second, about 1.2 s from 0.1 to 2.5. Once past 2.5, it hides
    /// the screen and resets the scale and the wait counter for the next level-up.
    /// </summary>
    void Level_Up_Anim()
    {
        if (Level_Up_Text.transform.localScale.x > 2.5f)
        {
            Level_Up_Text.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            Level_Up_Particle.GetComponent<ParticleSystem>().Stop();
            Level_Up_Screen.SetActive(false);
            wait = 0;
        }
        else
        {
            if (!Level_Up_Particle.GetComponent<ParticleSystem>().isPlaying)
            {
                Level_Up_Particle.GetComponent<ParticleSystem>().Play();
                Level_Up_Text.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            }

            if (wait >= 50)
            {
                // Both axes are taken from the x scale, so the text grows evenly.
                Level_Up_Text.transform.localScale = new Vector3(Level_Up_Text.transform.localScale.x + Time.deltaTime * 2, Level_Up_Text.transform.localScale.x + Time.deltaTime * 2, 1);
            }
            else
            {
                wait++;
            }
        }
    }
    /// <summary>
    /// Seconds since Start or Yeniden. It stops growing while the time scale is 0 and is saved when
    /// the run ends.
    /// </summary>
    float Oyun_içi_sayac = 0;
    /// <summary>
    /// Frame counter for the rocket hold driven by anim.
    /// </summary>
    public int sayacc;
    int wait, Bekle;
    float sayac;
    bool Level_Up;
    void Update()
    {
        Oyun_içi_sayac += Time.deltaTime;

        if (Level_Up_Screen.activeInHierarchy)
        {
            Level_Up_Anim();
        }

        // This object's own "AC" flag, set by a skill bounce, is cleared after the counter passes
        // 20, about 21 frames later.
        if (gameObject.GetComponent<Animator>().GetBool("AC"))
        {
            if (Döndürme_Anim_Say <= 20)
            {
                Döndürme_Anim_Say++;
            }
            else if (Döndürme_Anim_Say > 20)
            {
                gameObject.GetComponent<Animator>().SetBool("AC", false);
                Döndürme_Anim_Say = 0;
            }
        }
        // Set when a "Roket" is touched. For 21 frames, velocity and gravity stay at zero and
        // durdur blocks steering; on the frame the counter reaches 21, gravity returns and the
        // launch speed is applied.
        if(anim.GetBool("AC"))
        {
            if (sayacc <= 20)
            {
                sayacc++;
                Char_Rig.gravityScale = 0;
                Char_Rig.velocity = new Vector2(0, 0);
                durdur = true;
                PlayerPrefs.SetInt("durdur",1);

            }
            if (sayacc > 20)
            {
                Char_Rig.gravityScale = Gravity_Ayar;
                anim.SetBool("AC", false);
                durdur = false;
                PlayerPrefs.SetInt("durdur", 0);
                sayacc = 0;
                // The hold has just zeroed velocity, so the launch is straight up. Level 1 gives
                // 18, rising to 64.6 at level 12. Any other level, including 0, leaves the speed
                // at zero so the character simply falls.
                Kullanılan_Roket = PlayerPrefs.GetInt("Kullanılan_Rokt");
                if (Kullanılan_Roket == 1)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 18);
                }
                else if (Kullanılan_Roket == 2)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 26);
                }
                else if (Kullanılan_Roket == 3)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 32);
                }
                else if (Kullanılan_Roket == 4)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 38);
                }
                else if (Kullanılan_Roket == 5)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 41);
                }
                else if (Kullanılan_Roket == 6)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 46);
                }
                else if (Kullanılan_Roket == 7)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 49.5f);
                }
                else if (Kullanılan_Roket == 8)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 52.5f);
                }
                else if (Kullanılan_Roket == 9)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 56);
                }
                else if (Kullanılan_Roket == 10)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 59.05f);
                }
                else if (Kullanılan_Roket == 11)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 61.8f);
                }
                else if (Kullanılan_Roket == 12)
                {
                    Char_Rig.velocity = new Vector2(Char_Rig.velocity.x, 64.6f);
                }
            }
        }

        // Stops the star trail started by strong bounces once the character stops rising.
        if (Char_Rig.velocity.y <= 0)
        {
            Yıldız_Particle.GetComponent<ParticleSystem>().Stop();
        }
        // Disarms the fall check while try-again is shown, so it cannot fire again until the
        // character is back above the lowest platform.
        if (Try_Now_Screen.activeInHierarchy)
        {
            Ölme_Kontrol = false;
        }


        if (PlayerPrefs.GetInt("Retry") == 0)
        {
            

            if (Basladi)
            {
                Pause_Script.Pause = false;
                Basladi = false;
            }
            // A pause or a rocket hold takes gravity away; otherwise Gravity_Ayar applies. This
            // runs after the rocket block, so a hold zeroes gravity in the same frame.
            if (Pause_Script.Pause == true)
            {
                Char_Rig.gravityScale = 0;
            }
            else if (Pause_Script.Pause == false)
            {
                if (durdur == true)
                {
                    Char_Rig.gravityScale = 0;
                }
                else
                {
                    Char_Rig.gravityScale = Gravity_Ayar;
                }







                // Rises over the first unpaused second and then stays clamped at 1.
                if (Bonus_Sayac < 1)
                {
                    Bonus_Sayac += Time.deltaTime;
                }
                else
                {
                    Bonus_Sayac = 1;
                }

                // The camera follows only while Sabit_Zemin is active or the character is above
                // the lowest platform, found by the name "Zemin_" plus En_Alt_Zemin. Falling
                // faster than 7 raises the offset by 0.02 a frame, and rising faster than 5 lowers
                // it by 0.01. Below the lowest platform, the camera stops and the character drops
                // out of view.
                if (Sabit_Zemin.activeInHierarchy == true || transform.position.y > GameObject.Find("Zemin_" + Zemin_BG_Script.En_Alt_Zemin).transform.position.y)
                {

                    if (Char_Rig.velocity.y < -7 && Kamera_ayar < 2.6f)
                    {
                        Kamera_ayar += 0.02f;
                    }
                    if (Char_Rig.velocity.y > 5 && Kamera_ayar > 0.5f)
                    {
                        Kamera_ayar -= 0.01f;
                    }
                    Main_Cam.transform.position = new Vector3(Main_Cam.transform.position.x, transform.position.y + Kamera_ayar, Main_Cam.transform.position.z);
                }
                // A landing, where downward speed shrinks toward zero, counts as a rise and arms
                // the bounce. Equal speeds leave the flag unchanged.
                if (Char_velocity_y < Char_Rig.velocity.y)
                {
                    Zıplat = true;
                }
                else if (Char_velocity_y > Char_Rig.velocity.y)
                {
                    Zıplat = false;
                }
                Char_velocity_y = Char_Rig.velocity.y;
                Char_velocity_x = Char_Rig.velocity.x;
                hit = Physics2D.Raycast(transform.position, Vector2.down, 0.1f);



                Hareket();
            }

            // The fall check is armed only once the character has been above the lowest platform.
            if (transform.position.y > GameObject.Find("Zemin_" + Zemin_BG_Script.En_Alt_Zemin).transform.position.y)
            {
                Ölme_Kontrol = true;
            }




            // A fall more than 7.55 below the lowest platform ends the run. The end screens are
            // centred on the camera, time is frozen, the run time is saved and try-again is shown.
            if (transform.position.y < GameObject.Find("Zemin_" + Zemin_BG_Script.En_Alt_Zemin).transform.position.y - 7.55f && Ölme_Kontrol == true)
            {
                Try_Now.transform.position = new Vector3(Main_Cam.transform.position.x, Main_Cam.transform.position.y, Try_Now.transform.position.z);
                Game_Over.transform.position = new Vector3(Main_Cam.transform.position.x, Main_Cam.transform.position.y, Game_Over_Screen.transform.position.z);
                Time.timeScale = 0;
                Pause_Button.SetActive(false);
                Pause_Menu.SetActive(false);
                Pause_Script.Pause = true;
                Char_Rig.velocity = new Vector2(0, 0);
                PlayerPrefs.SetFloat("Oyun_İçi_Süre", Oyun_içi_sayac);
                Char_Rig.gravityScale = 0;
                Try_Now_Screen.SetActive(true);
            }


        }
        else if (PlayerPrefs.GetInt("Retry") == 1)
        {
            Yeniden();
        }
    }
    /// <summary>
    /// "Zemin" contacts bounce only when Zıplat is set, or after 5000 stay callbacks while resting,
    /// so a character on a platform is never stuck.
    /// </summary>
    private void OnCollisionStay2D(Collision2D Other)
    {
        if (Other.gameObject.tag == "Zemin")
        {
            Zeminde_Bekleme++;
            if (Zeminde_Bekleme >= 5000)
            {
                Zıplat = true;
            }
 
            if (Zıplat)
            {


                Zıp_Bonus = Mathf.Abs(Char_velocity_x / 3.2f);
                // Needs a Rigidbody2D on the platform. A platform moving at 2.8 adds 2, so a plain
                // bounce gives 14.25.
                Kayan_Zemin_Bonusu = Mathf.Abs(Other.gameObject.GetComponent<Rigidbody2D>().velocity.y) / 1.4f;
                if (Zıp_Bonus < 1)
                {
                    Zıp_Bonus = 1;
                }
                // A skill bounce picks the highest purchased tier for the head: 21.05, 19.25,
                // 17.25 or 14.9, plus the platform bonus. With no tier bought, the previous bounce
                // speed is kept. Clearing the flag limits each use to one bounce.
                if (PlayerPrefs.GetInt("Skill_Kullandı") == 1)
                {
                    if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
                    {
                        Ses_Dosyası_Skill = Resources.Load<AudioClip>("Sesler/Skill_Sesleri/" + PlayerPrefs.GetInt("Kullanılan_Kafa"));
                        Skill_Sesi.clip = Ses_Dosyası_Skill;
                        Skill_Sesi.Play();
                    }

                    if(PlayerPrefs.GetInt("4_2x_Skill_SatınAl_" + PlayerPrefs.GetInt("Kullanılan_Kafa")) == 1)
                    {
                        Zıp_Gücü = 21.05f + Kayan_Zemin_Bonusu;
                    }
                    else if (PlayerPrefs.GetInt("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt("Kullanılan_Kafa")) == 1)
                    {
                        Zıp_Gücü = 19.25f + Kayan_Zemin_Bonusu;
                    }
                    else if (PlayerPrefs.GetInt("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt("Kullanılan_Kafa")) == 1)
                    {
                        Zıp_Gücü = 17.25f + Kayan_Zemin_Bonusu;
                    }
                    else if (PlayerPrefs.GetInt("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt("Kullanılan_Kafa")) == 1)
                    {
                        Zıp_Gücü = 14.9f + Kayan_Zemin_Bonusu;
                    }
                    PlayerPrefs.SetInt("Skill_Kullandı", 0);
                    gameObject.GetComponent<Animator>().SetBool("AC", true);
                }
                else
                {
                    Zıp_Gücü = 12.25f + Kayan_Zemin_Bonusu;
                    // The jump sound plays only while the platform counter is below 1000. Past
                    // that, the clip is swapped but not played.
                    if(Zemin_BG_Script.Zemin_Sayaci < 1000)
                    {
                        if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
                        {
                            Ses_Dosyası_Ziplama = Resources.Load<AudioClip>("Sesler/Ziplama_Sesi");
                            Ziplama_Sesi.clip = Ses_Dosyası_Ziplama;
                            Ziplama_Sesi.Play();
                        }
                    }
                    else
                    {
                        Ses_Dosyası_Ziplama = Resources.Load<AudioClip>("Sesler/Ziplama");
                        Ziplama_Sesi.clip = Ses_Dosyası_Ziplama;
                    }
                }
                // A bounce only adds speed. If the character already rises faster, for example
                // after a rocket, the recorded velocity is kept. The star trail needs more than
                // 14, so a plain bounce needs a platform moving faster than 2.45.
                if (Char_Rig.velocity.y < Zıp_Gücü)
                {
                    Char_Rig.velocity = new Vector2(Char_velocity_x, Zıp_Gücü);
                    if (Char_Rig.velocity.y > 14)
                    {
                        Yıldız_Particle.GetComponent<ParticleSystem>().Play();
                    }
                }
                else
                {
                    Char_Rig.velocity = new Vector2(Char_velocity_x, Char_velocity_y);
                }

                Zıplat = false;
                Zeminde_Bekleme = 0;

            }
        }
        // Bounces whenever the character is falling or still. No Zıplat check applies, and it
        // reuses the last Zıp_Gücü, which may still hold a skill value.
        if (Other.gameObject.tag == "Sabit_Zemin")
        {
            if (Char_Rig.velocity.y <= 0)
            {

                Zıp_Bonus = Mathf.Abs(Char_velocity_x / 3.2f);
                if (Zıp_Bonus < 1)
                {
                    Zıp_Bonus = 1;
                }

                Char_Rig.velocity = new Vector2(Char_velocity_x, Zıp_Gücü);

                Zıplat = false;
                Zeminde_Bekleme = 0;
            }
        }
    }
    private void OnCollisionExit2D(Collision2D Other)
    {
        if (Other.gameObject.tag == "Yan_Zemin")
        {
            if (Pause == false)
            {
                Yan_Zemin_Dokundu = false;
            }
        }

    }
    private void OnCollisionEnter2D(Collision2D Other)
    {

        if (Other.gameObject.tag == "Yan_Zemin")
        {
            if (Pause == false)
            {
                Yan_Zemin_Dokundu = true;
            }
        }
    }

    /// <summary>
    /// Each call sets the time scale to sayac and then adds 0.1, so about ten calls bring time from
    /// 0 back to normal. After that, it resets sayac and ends the durdur freeze.
    /// </summary>
    void Zaman_Yavaslat()
    {
        
        if (sayac<1)
        {
            Time.timeScale = sayac;
            sayac += 0.1f;
        }
        if (sayac >= 1)
        {
            sayac = 0;
            durdur = false;
            PlayerPrefs.SetInt("durdur", 0);
        }
    }
    /// <summary>
    /// Sound priority: a pickup may cut off sounds of rank 2 or lower, while rocket and level-up
    /// sounds may cut off rank 3 or lower. The rank is raised only when sound is on.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D Other)
    {
        if (Other.gameObject.tag == "Elmas")
        {

            if (PlayerPrefs.GetInt("Öncelik") <= 2)
            {
                if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
                {
                    Ses_Dosyası = Resources.Load<AudioClip>("Sesler/Pick_Elmas");
                    Ses_Source.clip = Ses_Dosyası;
                    Ses_Source.Play();
                    PlayerPrefs.SetInt("Öncelik", 2);
                }
            }


            // The collected object is parented under Elmaslar and moved aside to (5, 0, 0) rather
            // than destroyed.
            Other.gameObject.transform.parent = Elmaslar.transform;
            Other.gameObject.transform.position = new Vector3(5, 0, 0);
            Exp_Ver(10);
            // "Elmas" is the lasting total; "Toplanan_Elmas" counts only this run and is reset to
            // 0 by Start and Yeniden.
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 1);
            PlayerPrefs.SetInt("Toplanan_Elmas", PlayerPrefs.GetInt("Toplanan_Elmas") + 1);
        }
        if (Other.gameObject.tag == "Roket")
        {
            // Setting anim's "AC" starts the rocket hold that Update runs.
            Roket_Patlama.transform.position = Other.gameObject.transform.position;
            anim.SetBool("AC", true);
            if (PlayerPrefs.GetInt("Öncelik") <= 3)
            {
                if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
                {
                    Ses_Dosyası = Resources.Load<AudioClip>("Sesler/Fuse");
                    Ses_Source.clip = Ses_Dosyası;
                    Ses_Source.Play();
                    PlayerPrefs.SetInt("Öncelik", 3);
                }
            }
            Exp_Ver(10);
            PlayerPrefs.SetInt("Toplanan_Roket", PlayerPrefs.GetInt("Toplanan_Roket") + 1);
            Other.gameObject.transform.position = new Vector3(5, 0, 0);
            
         
        }
    }
    /// <summary>
    /// Adds experience to the selected head and loops while it covers the requirement, carrying the
    /// excess forward. Level 1 needs 250, levels 2 and 3 add 250 each, level 4 adds 500, levels 5
    /// to 9 add 750, and from level 10 each adds 1000. For example, at level 3 with 745 of 750,
    /// gaining 10 gives 755, which carries 5 into level 4, now needing 1250.
    /// </summary>
    public void Exp_Ver(int Verilen_Exp)
    {
        int Mevcut_Exp = PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        int Gerekli_Exp = PlayerPrefs.GetInt("Gerekli_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
        int Seviye = PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Level");
        int Artan_Exp = 0;
        Mevcut_Exp += Verilen_Exp;

        while (Mevcut_Exp >= Gerekli_Exp)
        {

            Artan_Exp = Mevcut_Exp - Gerekli_Exp;
            Mevcut_Exp = 0;
            if (Artan_Exp > 0)
            {
                Mevcut_Exp = Artan_Exp;
            }


            Seviye += 1;
            // Each level gained replays the level-up sound and shows the screen, so one large
            // award that crosses several levels shows the effect only once.
            if(PlayerPrefs.GetInt("Öncelik") <= 3)
            {
                if(PlayerPrefs.GetInt("Ses_seviyesi") == 1)
                {
                    Ses_Dosyası = Resources.Load<AudioClip>("Sesler/Level_Up");
                    Ses_Source.clip = Ses_Dosyası;
                    Ses_Source.Play();
                    PlayerPrefs.SetInt("Öncelik", 3);
                }
            }

            Level_Up_Screen.SetActive(true);
            if (Seviye == 1)
            {
                Gerekli_Exp = 250;
            }
            else if (Seviye > 1 && Seviye < 4)
            {
                Gerekli_Exp += 250;
            }
            else if (Seviye == 4)
            {
                Gerekli_Exp += 500;
            }
            else if (Seviye > 4 && Seviye < 10)
            {
                Gerekli_Exp += 750;
            }
            else if (Seviye >= 10)
            {
                Gerekli_Exp += 1000;
            }
        }
        // All three values are written back under the selected head's keys, which Start and
        // Yeniden read at the next run.
        PlayerPrefs.SetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp", Mevcut_Exp);
        PlayerPrefs.SetInt("Gerekli_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp", Gerekli_Exp);
        PlayerPrefs.SetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Level", Seviye);
    }
}
