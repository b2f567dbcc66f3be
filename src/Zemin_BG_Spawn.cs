/*
 * Keeps an endless climb going by reusing fixed pools. Platforms, background tiles and clouds that
 * touch this object's trigger move to the top of their stacks, while a timer in Update releases
 * the lowest platforms to fall and reuses them once they drop fast. Every platform goes through
 * Random_Zemin_Ekle, which advances the shared counters, so the placement count Zemin_Sayaci sets
 * the stage, the width, the animation chance and which extras appear. Pooled gems, rockets and
 * stars count as free while parked at x 5, y 0. Start and Yeniden lay out the same initial state.
 */
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds;
using GoogleMobileAds.Api;
using System;
using System.Linq;
using UnityEngine.Advertisements;

public class Zemin_BG_Spawn : MonoBehaviour {

    /// <summary>
    /// Top y of the last placed platform and of the last cloud; each new one is stacked above
    /// these.
    /// </summary>
    float En_Yuksek_Zemin, En_Yuksek_Bulut , En_Yuksek_Yıldız;

    /// <summary>
    /// En_Alt_Zemin goes up by one per placement from -20, so it reaches 2 after 22 placements;
    /// Zemin_Sayaci is the total placement count that every stage check reads.
    /// </summary>
    public int En_Alt_Zemin , Zemin_Sayaci;

    bool Aralık_az = false;

    /// <summary>
    /// The drop timer, the accumulator for the 0.03 s platform scan, and the drop interval in
    /// seconds.
    /// </summary>
    float Yok_Olma_Sayacı, Yavaşlatma, Max_Yok_Olma_Sayacı;
    /// <summary>
    /// Highest platform number, as parsed from the platform's name, that is allowed to fall.
    /// </summary>
    int Düşecek_Zemin;
    /// <summary>
    /// Son_Random holds the previous platform's x, used to keep consecutive platforms apart.
    /// </summary>
    float En_Yuksek_BG, Rand_x, Son_Random;
    int Rand_Zemin;
    float Zemin_Aralığı;

    public GameObject Zeminler;
    public GameObject BG;
    public GameObject Elmaslar;
    public GameObject Roketler;
    public GameObject Gecis_Bg;
    public GameObject BG_Olustur;
    public GameObject Yıldızlar , Ast , Yıldız_Kayma;
    public GameObject Rüzgar, Kuş;

    BoxCollider2D Zemin_Box_Collider;

    public GameObject Doğa_Sesi, Kış_Sesi, Uzay_Sesi;

    public GameObject Game_Over;

    public TextMesh Pause_Text, Pause_Text_2;

    public GameObject Sounds;

    AudioClip Ses_Dosyası;
    AudioSource Ses_Source;

    /// <summary>
    /// Cooldowns in seconds: Roket_Süresi since the last rocket, Elmas_Süresi since the last bird,
    /// wind, shooting star or gem.
    /// </summary>
    float Roket_Süresi, Elmas_Süresi;

    float Zemin_Anim_Hiz;
    int Random_Zemin_Anim;

    private void Start()
    {
        Zemin_Anim_Hiz = 2;
        
        Son_Random = 0;
        En_Yuksek_Bulut = 70;
        Gecis_Bg.transform.position = new Vector3(0, -20, 0);
        En_Alt_Zemin = -20;
        Max_Yok_Olma_Sayacı = 0.6f;
        // Starts negative and only accumulates once En_Alt_Zemin reaches 2, so the first drop
        // comes 5.6 s after that point (from -5 up to 0.6).
        Yok_Olma_Sayacı = -5;
        Zemin_Aralığı = 1.8f;
        Düşecek_Zemin = 0;
        Roket_Süresi = 0;
        Elmas_Süresi = 0;
        Zemin_Sayaci = 0;
        // Evaluates to zero, so the first placed platform lands at y 1.8 and each later one 1.8
        // higher.
        En_Yuksek_Zemin = Zemin_Aralığı - 1.8f;
        En_Yuksek_BG = -24.94f;

        Ses_Source = Sounds.GetComponent<AudioSource>();

        Rüzgar.SetActive(false);
        Kuş.SetActive(false);
        Yıldız_Kayma.SetActive(false);
        
       
        // Stacks background tiles 12.47 apart from -12.47 upward; En_Yuksek_BG ends at the top
        // tile, and OnTriggerStay2D continues the stack from there.
        foreach(Transform Bg in BG.transform.GetComponentInChildren<Transform>())
        {
            En_Yuksek_BG += 12.47f;
            Bg.gameObject.transform.position = new Vector3(0, En_Yuksek_BG, 0);
            
        }
        foreach(Transform Bulut in BG_Olustur.transform.GetComponentInChildren<Transform>())
        {
            En_Yuksek_Bulut += UnityEngine.Random.Range(2.5f, 4.5f);
            // Integer Random.Range excludes its upper bound, so one of cloud sprites 1 to 4 is
            // picked.
            Bulut.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("BG_Random/Bulut/" + UnityEngine.Random.Range(1,5));
            Bulut.gameObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-6.5f, -3.5f), En_Yuksek_Bulut, 0);
        }
        
        // Every child goes through Random_Zemin_Ekle, which also gives it the Zemin_N name that
        // Update parses; a width range of 2 to 4 means only medium to wide grass platforms start
        // the run.
        foreach (Transform Zemin in Zeminler.transform.GetComponentInChildren<Transform>())
        {
            Random_Zemin_Ekle(Zemin.gameObject, 2, 4, "Cim");
        }
    }
    /// <summary>
    /// Drops a released platform in two phases. First it unfreezes Y so gravity pulls it down. Once
    /// it falls faster than 2.5 units per second, its gems go back to the pool and it is placed again
    /// at the top with the current stage's width range and sprite set.
    /// </summary>
    void Zemin_Yok_Et(GameObject Zemin, float Sayac)
    {
        if (Zemin.GetComponent<Rigidbody2D>().velocity.y > -2.5f)
        {
            Zemin.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        }
        else
        {
            // Its gems go back to the pool, as in OnTriggerStay2D.
            foreach (Transform Elmas in Zemin.transform.Cast<Transform>().Where(t => t.tag == "Elmas").ToArray())
            {
                Elmas.parent = Elmaslar.transform;
                Elmas.position = new Vector3(5f, 0, 0);
            }
            // Stage table: up to 500 placements grass widths 2 to 4, then ice 2 to 3, ice 1 to 3,
            // fire 1 to 2, and only the narrowest fire width above 1500.
            if (Zemin_Sayaci <= 500)
            {
                Random_Zemin_Ekle(Zemin, 2, 4, "Cim");
            }
            else if (Zemin_Sayaci > 500 && Zemin_Sayaci <= 750)
            {
                Random_Zemin_Ekle(Zemin, 2, 3, "Buz");
            }
            else if (Zemin_Sayaci > 750 && Zemin_Sayaci <= 1000)
            {
                Random_Zemin_Ekle(Zemin, 1, 3, "Buz");
            }
            else if (Zemin_Sayaci > 1000 && Zemin_Sayaci <= 1500)
            {
                Random_Zemin_Ekle(Zemin, 1, 2, "Ates");
            }
            else if (Zemin_Sayaci > 1500)
            {
                Random_Zemin_Ekle(Zemin, 1, 1, "Ates");
            }
        }

    }
    /// <summary>
    /// Each frame, the placement count picks the ambient sound and the text colour, and then the
    /// bottom-drop timer and the spawn cooldowns advance.
    /// </summary>
    private void Update()
    {
        // Only the values 1 and 0 change the ambient objects; while Game_Over is active or the
        // count is 1 or less, the current choice stays as it is.
        if (PlayerPrefs.GetInt("Ses_seviyesi") == 1)
        {
            
            // The sound stages switch ten placements after the platform stages at 500 and 1000.
            if(Zemin_Sayaci > 1 && Zemin_Sayaci <= 510 && Game_Over.activeInHierarchy == false)
            {
                Doğa_Sesi.SetActive(true);
                Kış_Sesi.SetActive(false);
                Uzay_Sesi.SetActive(false);
            }
            else if (Zemin_Sayaci > 510 && Zemin_Sayaci <= 1010 && Game_Over.activeInHierarchy == false)
            {
                Doğa_Sesi.SetActive(false);
                Kış_Sesi.SetActive(true);
                Uzay_Sesi.SetActive(false);

            }
            else if (Zemin_Sayaci > 1010 && Game_Over.activeInHierarchy == false)
            {
                Doğa_Sesi.SetActive(false);
                Kış_Sesi.SetActive(false);
                Uzay_Sesi.SetActive(true);
            }

        }
        else if (PlayerPrefs.GetInt("Ses_seviyesi") == 0)
        {
            
            Doğa_Sesi.SetActive(false);
            Kış_Sesi.SetActive(false);
            Uzay_Sesi.SetActive(false);

        }
        

        // White text from the fire stage on, black before it.
        if (Zemin_Sayaci > 1000)
        {
            Pause_Text.color = Color.white;
            Pause_Text_2.color = Color.white;
        }
        else
        {
            Pause_Text.color = Color.black;
            Pause_Text_2.color = Color.black;
        }

        

        // The drop timer only runs after 22 placements, and the fall line is pulled up to at least
        // the bottom counter.
        if (En_Alt_Zemin >= 2)
        {
            Yok_Olma_Sayacı = Yok_Olma_Sayacı + Time.deltaTime;
            
            if (Düşecek_Zemin < En_Alt_Zemin)
            {
                Düşecek_Zemin = En_Alt_Zemin;
            }
        }
        Yavaşlatma = Yavaşlatma + Time.deltaTime;

        // Every Max_Yok_Olma_Sayacı seconds one more platform may fall, up to En_Alt_Zemin + 5;
        // for example, with En_Alt_Zemin at 30 the fall line stops at 35.
        if (Yok_Olma_Sayacı >= Max_Yok_Olma_Sayacı)
        {
            if (En_Alt_Zemin+5 > Düşecek_Zemin)
            {
                Düşecek_Zemin++;
            }
            Yok_Olma_Sayacı = 0;
        }

        // Every 0.03 s, each platform whose number is at or below the fall line is released or, if
        // it is already falling fast, recycled.
        if(Yavaşlatma >= 0.03f)
        {
            if (Max_Yok_Olma_Sayacı > 0.6f)
            {
                Max_Yok_Olma_Sayacı = Max_Yok_Olma_Sayacı - 0.01f;

            }
            foreach (Transform Zemin in Zeminler.transform.GetComponentInChildren<Transform>())
            {
                // Substring(6) strips the six-character Zemin_ prefix, so Zemin_37 gives 37; every
                // child must carry a name of this form or int.Parse throws.
                if (int.Parse(Zemin.gameObject.name.Substring(6, Zemin.gameObject.name.Length - 6)) <= Düşecek_Zemin)
                {
                    Zemin_Yok_Et(Zemin.gameObject, Yok_Olma_Sayacı);
                }
            }
            Yavaşlatma = 0;
        }
       
        // The cooldowns grow until they unlock spawns in Random_Zemin_Ekle: rockets at 15 s, the
        // other extras at 2 s.
        if (Roket_Süresi < 15f)
        {
            Roket_Süresi += Time.deltaTime;
        }
        if(Elmas_Süresi <= 2)
        {
            Elmas_Süresi += Time.deltaTime;
        }
    }
    /// <summary>
    /// Restores the state Start sets, stops each platform's animation, and places the whole pool
    /// again from the bottom with grass widths.
    /// </summary>
    public void Yeniden()
    {
        
            Zemin_Anim_Hiz = 2;
        
        Son_Random = 0;
        En_Yuksek_Bulut = 70;
        Gecis_Bg.transform.position = new Vector3(0, -20, 0);
        En_Alt_Zemin = -20;
        Max_Yok_Olma_Sayacı = 0.6f;
        Yok_Olma_Sayacı = -5;
        Düşecek_Zemin = 0;
        Zemin_Sayaci = 0;
        Random_Zemin_Anim = 0;
        Roket_Süresi = 0;
        Elmas_Süresi = 0;
        En_Yuksek_Zemin = Zemin_Aralığı - 1.8f;
        En_Yuksek_BG = -24.94f;

        Rüzgar.SetActive(false);
        Kuş.SetActive(false);
        Yıldız_Kayma.SetActive(false);

        foreach (Transform Bg in BG.transform.GetComponentInChildren<Transform>())
        {
            En_Yuksek_BG += 12.47f;
            Bg.gameObject.transform.position = new Vector3(0, En_Yuksek_BG, 0);

        }
        foreach (Transform Bulut in BG_Olustur.transform.GetComponentInChildren<Transform>())
        {
            En_Yuksek_Bulut += UnityEngine.Random.Range(2.5f, 4.5f);
            Bulut.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("BG_Random/Bulut/" + UnityEngine.Random.Range(1, 5));
            Bulut.gameObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-6.5f, -3.5f), En_Yuksek_Bulut, 0);
        }

        foreach (Transform Zemin in Zeminler.transform.GetComponentInChildren<Transform>())
        {
            Zemin.GetComponent<Zemin_Animasyon>().Anim_Durdur = true;
            Zemin.GetComponent<Zemin_Animasyon>().Anim_Baslat = false;
            Random_Zemin_Ekle(Zemin.gameObject, 2, 4, "Cim");
        }




    }

    /// <summary>
    /// Places Obj as the next platform, 1.8 above the last. It advances the counters, names the
    /// platform after the new count and picks a width index from Min_Rand to Max_Rand inclusive. It
    /// may then put one pooled extra above or on the platform. Finally it sets the platform's x,
    /// collider width and sprite from Hangi_Zeminler/Zemin_&lt;index&gt;.
    /// </summary>
    public void Random_Zemin_Ekle(GameObject Obj, int Min_Rand, int Max_Rand, string Hangi_Zeminler ="")
    {
        
        // One increment per placement; Update starts dropping platforms once this reaches 2.
        En_Alt_Zemin++;
        // The chance that a platform animates grows with the count: Range(1, 11) hits 1 one time
        // in 10, then 1 in 5, 1 in 4, 1 in 3 and 1 in 2, and it is certain above 2000.
        if(Zemin_Sayaci > 30 && Zemin_Sayaci <= 500)
        {
            Random_Zemin_Anim = UnityEngine.Random.Range(1, 11);
            Obj.GetComponent<Zemin_Animasyon>().Zemin_Hizi = Zemin_Anim_Hiz;
        }
        else if(Zemin_Sayaci > 500 && Zemin_Sayaci <= 750)
        {
            Random_Zemin_Anim = UnityEngine.Random.Range(1, 6);
            Obj.GetComponent<Zemin_Animasyon>().Zemin_Hizi = Zemin_Anim_Hiz;
        }
        else if(Zemin_Sayaci > 750 && Zemin_Sayaci <= 1000)
        {
            Random_Zemin_Anim = UnityEngine.Random.Range(1, 5); 
            Obj.GetComponent<Zemin_Animasyon>().Zemin_Hizi = Zemin_Anim_Hiz;
        }
        else if(Zemin_Sayaci > 1000 && Zemin_Sayaci <= 1500)
        {
            Random_Zemin_Anim = UnityEngine.Random.Range(1, 4);
            Obj.GetComponent<Zemin_Animasyon>().Zemin_Hizi = Zemin_Anim_Hiz;
        }
        else if(Zemin_Sayaci > 1500 && Zemin_Sayaci <= 2000)
        {
            Random_Zemin_Anim = UnityEngine.Random.Range(1, 3);
            Obj.GetComponent<Zemin_Animasyon>().Zemin_Hizi = Zemin_Anim_Hiz;
        }
        else if(Zemin_Sayaci > 2000)
        {
            Random_Zemin_Anim = 1;
            Obj.GetComponent<Zemin_Animasyon>().Zemin_Hizi = Zemin_Anim_Hiz;
        }
        

        // From 21 placements on, Anim_Baslat follows that roll; below 20 animation is off, and a
        // count of exactly 20 leaves both flags as they were.
        if (Zemin_Sayaci > 20)
        {
            Obj.GetComponent<Zemin_Animasyon>().Anim_Durdur = true;
            if (Random_Zemin_Anim == 1)
            {
                Obj.GetComponent<Zemin_Animasyon>().Anim_Baslat = true;
            }
            else
            {
                Obj.GetComponent<Zemin_Animasyon>().Anim_Baslat = false;
            }
        }
        else if(Zemin_Sayaci < 20)
        {
            Obj.GetComponent<Zemin_Animasyon>().Anim_Durdur = true;
            Obj.GetComponent<Zemin_Animasyon>().Anim_Baslat = false;
        }

        // Freezes Y again, undoing the release in Zemin_Yok_Et, so the recycled platform stays at
        // its new height.
        Obj.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        
        Zemin_Sayaci++;

        // The name carries the placement number that Update compares with the fall line, so
        // platforms fall in the order they were placed.
        Obj.gameObject.name = "Zemin_" + Zemin_Sayaci;

        En_Yuksek_Zemin = En_Yuksek_Zemin + Zemin_Aralığı;

        // Makes the upper bound inclusive for the integer Random.Range; for example, 2 and 4 give
        // a width index of 2, 3 or 4.
        Max_Rand = Max_Rand +1;
        Rand_Zemin = UnityEngine.Random.Range(Min_Rand, Max_Rand);

        // Only the pass where i equals Rand_Zemin does anything, so the loop acts as a switch on
        // the width index.
        for (int i = 1; i <= Max_Rand; i++)
        {
            // Bird, wind and shooting star exclude each other per placement and share the 2 s
            // cooldown, and each one is shown 1 unit above the new platform. The bird has a 1 in
            // 29 chance and appears only for counts 51 to 449.
            if(Rand_Zemin == i)
            {
                //Kuş

                    if(Elmas_Süresi >= 2  && UnityEngine.Random.Range(1, 30) == 1 && Zemin_Sayaci > 50 && Zemin_Sayaci < 450)
                {
                    if(Kuş.activeInHierarchy == false)
                    {
                        Kuş.transform.position = new Vector3(Kuş.transform.position.x, (En_Yuksek_Zemin + 1), Kuş.transform.position.z);
                        Kuş.SetActive(true);
                        Elmas_Süresi = 0;
                    }
                }
                else if (Elmas_Süresi >= 2  && UnityEngine.Random.Range(1, 15) == 1 && Zemin_Sayaci > 550 && Zemin_Sayaci < 950)
                {
                    // Wind has a 1 in 14 chance for counts 551 to 949; its facing is an even pick
                    // between 0 and 180 degrees around Y.
                    if(Rüzgar.activeInHierarchy == false)
                    {
                        if(UnityEngine.Random.Range(1,3) == 1)
                        {
                            Rüzgar.transform.localEulerAngles = new Vector3(0, 180, 0);
                        }
                        else
                        {
                            Rüzgar.transform.localEulerAngles = new Vector3(0, 0, 0);
                        }
                        Rüzgar.transform.position = new Vector3(Rüzgar.transform.position.x, (En_Yuksek_Zemin + 1), Rüzgar.transform.position.z);
                        Rüzgar.SetActive(true);
                        Elmas_Süresi = 0;
                    }
                }

                //Yıldız Kayma

                else if (Elmas_Süresi >= 2  && UnityEngine.Random.Range(1,100) == 1 && Zemin_Sayaci > 1050 && Yıldız_Kayma.activeInHierarchy == false)
                {
                        // Shooting star has a 1 in 99 chance above 1050 placements and appears
                        // only while it is inactive.
                        Yıldız_Kayma.transform.position = new Vector3(Yıldız_Kayma.transform.position.x, (En_Yuksek_Zemin + 1), Yıldız_Kayma.transform.position.z);
                        Yıldız_Kayma.SetActive(true);
                        Elmas_Süresi = 0;
                }


                //elmas roket
                if (Roket_Süresi >= 15f && UnityEngine.Random.Range(1, 30) == 1)
                {
                    // Rocket has a 1 in 29 chance after 15 s, and the first rocket parked at x 5,
                    // y 0 is used. Rand_x still holds the previous platform's x here, because the
                    // new x is chosen further down.
                    foreach (Transform Roket in Roketler.GetComponentInChildren<Transform>())
                    {
                        if (Roket.transform.position == new Vector3(5f, 0, Roket.transform.position.z))
                        {
                            Roket.transform.position = new Vector3(Rand_x, (En_Yuksek_Zemin + 1));
                            // Counts the rockets shown, kept across sessions in PlayerPrefs.
                            PlayerPrefs.SetInt("Görünen_Roket", PlayerPrefs.GetInt("Görünen_Roket") + 1);
                            break;
                        }
                    }
                    
                    // The cooldown restarts even when no parked rocket was found.
                    Roket_Süresi = 0;
                }
                else if (Elmas_Süresi >= 2 && UnityEngine.Random.Range(1, 20) == 1)
                {
                    // Gem has a 1 in 19 chance; it is parented to the platform 0.7 above its
                    // centre, so it moves with the platform until OnTriggerStay2D or Zemin_Yok_Et
                    // returns it to Elmaslar.
                    foreach (Transform Elmas in Elmaslar.GetComponentInChildren<Transform>())
                    {
                        if (Elmas.transform.position == new Vector3(5f, 0, Elmas.transform.position.z))
                        {
                            Elmas.parent = Obj.transform;
                            Elmas.transform.localPosition = new Vector3(0, 0.7f, 0);
                            Elmas_Süresi = 0;
                            break;
                        }
                    }
                }

                //Astronot
                else if(Elmas_Süresi >= 2 && UnityEngine.Random.Range(1, 100) == 1 && Zemin_Sayaci > 1000)
                {
                    // Astronaut has a 1 in 99 chance above 1000 placements and is moved only from
                    // its own parking spot at x 5, y -30; the shared cooldown is not restarted.
                    if (Ast.transform.position == new Vector3(5f, -30f, Ast.transform.position.z))
                    {
                        Ast.transform.localPosition = new Vector3(5f, En_Yuksek_Zemin + 1, 0);
                    }

                }
                //Yıldız
                else if (Elmas_Süresi >= 2 && UnityEngine.Random.Range(1, 35) == 1 && Zemin_Sayaci > 1000)
                {
                    // Star has a 1 in 34 chance above 1000 placements; the first parked star goes
                    // to a random x between -2.2 and 1.9.
                    foreach (Transform Yildiz in Yıldızlar.GetComponentInChildren<Transform>())
                    {
                        if (Yildiz.transform.position == new Vector3(5f, 0, Yildiz.transform.position.z))
                        {
                            Yildiz.transform.localPosition = new Vector3(UnityEngine.Random.Range(-2.2f, 1.9f), En_Yuksek_Zemin + 1, 0);
                            break;

                        }
                    }

                }


                // Wider indices get a narrower x range, from ±1.83 for index 1 to ±0.5 for index
                // 5. An x within 0.4 of the last one is shifted right and capped at the range
                // edge; for example, a last x of 0.1 and a roll of 0.3 give 1.8.
                if (i == 1)
                {
                    Rand_x = UnityEngine.Random.Range(-1.83f, 1.83f);
                    if (Mathf.Abs(Son_Random - Rand_x) < 0.4f)
                    {
                        Rand_x = Rand_x + 1.5f;
                        if (Rand_x > 1.83f)
                        {
                            Rand_x = 1.83f;
                        }
                    }
                    Son_Random = Rand_x;
                    // The collider is only 0.005 high, a thin top edge whose width grows with the
                    // index.
                    Obj.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(1.26f, 0.005f);
                }
                else if (i == 2)
                {

                    // For example, a last x of 1.2 and a roll of 1.0 shift to 2.0, which is capped
                    // at 1.53.
                    Rand_x = UnityEngine.Random.Range(-1.53f, 1.53f);
                    if (Mathf.Abs(Son_Random - Rand_x) < 0.4f)
                    {
                        Rand_x++;
                        if (Rand_x > 1.53f)
                        {
                            Rand_x = 1.53f;
                        }
                    }
                    Son_Random = Rand_x;
                    Obj.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(1.75f, 0.005f);
                }
                else if (i == 3)
                {

                    Rand_x = UnityEngine.Random.Range(-1.14f, 1.14f);
                    if (Mathf.Abs(Son_Random - Rand_x) < 0.4f)
                    {
                        Rand_x++;
                        if (Rand_x > 1.14f)
                        {
                            Rand_x = 1.14f;
                        }
                    }
                    Son_Random = Rand_x;
                    Obj.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 0.005f);
                }
                else if (i == 4)
                {

                    Rand_x = UnityEngine.Random.Range(-0.8f, 0.8f);
                    if (Mathf.Abs(Son_Random - Rand_x) < 0.4f)
                    {
                        Rand_x = Rand_x + 0.7f;
                        if (Rand_x > 0.8f)
                        {
                            Rand_x = 0.8f;
                        }
                    }
                    Son_Random = Rand_x;
                    Obj.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(3.3f, 0.005f);
                }
                else if (i == 5)
                {

                    Rand_x = UnityEngine.Random.Range(-0.5f, 0.5f);
                    if (Mathf.Abs(Son_Random - Rand_x) < 0.4f)
                    {
                        Rand_x = Rand_x + 0.3f;

                        if (Rand_x > 0.5f)
                        {
                            Rand_x = 0.5f;
                        }
                    }
                    Son_Random = Rand_x;
                    Obj.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(4.1f, 0.005f);
                }


                // The sprite path joins the stage folder with the width index, for example
                // Buz/Zemin_3.
                Obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Hangi_Zeminler + "/Zemin_" + i);
                Obj.gameObject.transform.position = new Vector3(Rand_x, En_Yuksek_Zemin, 0);
            }
        }
    }

    /// <summary>
    /// Hides any Sabit_Zemin object once it leaves this object's trigger.
    /// </summary>
    private void OnTriggerExit2D(Collider2D Other)
    {
        if(Other.gameObject.tag == "Sabit_Zemin")
        {
            Other.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Recycles whatever overlaps this object's trigger, by tag: platforms, background tiles and
    /// clouds move to the top of their stacks, and gems and rockets go back to the parking spot.
    /// </summary>
    private void OnTriggerStay2D(Collider2D Other)
    {
        if(Other.gameObject.tag == "Zemin")
        {
            // Gems parented to the platform go back to the Elmaslar pool at the parking spot
            // before the platform is moved.
            foreach (Transform Elmas in Other.gameObject.GetComponentInChildren<Transform>().Cast<Transform>().ToArray())
            {

                if (Elmas.tag == "Elmas")
                {

                    Elmas.transform.parent = Elmaslar.transform;
                    Elmas.transform.position = new Vector3(5f, 0, 0);

                }
            }

            if (Zemin_Sayaci <= 500)
            {
                Random_Zemin_Ekle(Other.gameObject, 2, 4, "Cim");
            }
            else if(Zemin_Sayaci > 500 && Zemin_Sayaci <= 750)
            {
                Random_Zemin_Ekle(Other.gameObject, 2, 3, "Buz");
            }
            else if(Zemin_Sayaci > 750 && Zemin_Sayaci <= 1000)
            {
                Random_Zemin_Ekle(Other.gameObject, 1, 3, "Buz");
            }
            else if(Zemin_Sayaci > 1000 && Zemin_Sayaci <= 1500)
            {
                Random_Zemin_Ekle(Other.gameObject, 1, 2, "Ates");
            }
            else if(Zemin_Sayaci > 1500)
            {
                Random_Zemin_Ekle(Other.gameObject, 1, 1, "Ates");
            }
        }
        if(Other.gameObject.tag == "BG")
        {

            // Keeps the 12.47 spacing by moving the tile one step above the current top.
            En_Yuksek_BG += 12.47f;
            Other.gameObject.transform.position = new Vector3(0, En_Yuksek_BG, 0);
            if (Zemin_Sayaci >= 25)
            {
                
                // From 25 placements on, Gecis_Bg moves to the top of the background stack, but
                // only while it is still at its start height of -20.
                if (Gecis_Bg.transform.position.y == -20f)
                {
                    Gecis_Bg.transform.position = new Vector3(0, En_Yuksek_BG, 0);
                }
                

            }
           
        }
        if (Other.gameObject.tag == "BG_Bulut")
        {
            // The height always advances, but clouds only move and get a new sprite (1 to 11) for
            // counts 31 to 929; otherwise they stay where they are.
            En_Yuksek_Bulut += UnityEngine.Random.Range(2.5f,3.5f);
            
            if (Zemin_Sayaci > 30 && Zemin_Sayaci < 930)
            {
                Other.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("BG_Random/Bulut/" + UnityEngine.Random.Range(1,12));
                Other.gameObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-6.7f, -3.17f), En_Yuksek_Bulut, 0);
            }
        }
        if(Other.gameObject.tag == "Elmas" || Other.gameObject.tag == "Roket")
        {
            // Any gem or rocket that reaches this trigger is parked at x 5, y 0, which marks it as
            // free for Random_Zemin_Ekle.
            Other.gameObject.transform.position = new Vector3(5f, 0, 0);
            if(Other.gameObject.tag == "Roket")
            {
                // The rocket's sprite is reloaded using the number stored under Kullanılan_Rokt.
                Other.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/" + PlayerPrefs.GetInt("Kullanılan_Rokt"));
            }
        }
    }
}
