/*
 * Drives an experience bar and level counter for two states of the game-over panel. While the
 * panel is active, it feeds a score-based experience total into the bar in chunks each frame,
 * levelling up and pulsing the HUD scale. While the panel is hidden, it shows the selected head's
 * stored level and fill from PlayerPrefs. The yeniden flag links the two states: hiding the panel
 * sets it, and the first active frame uses it to reload the starting values from Char_Script.
 * Exp_Ver keeps its running totals in the Eski_ fields between calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Goster : MonoBehaviour {
    //---PUBLIC İTEMLERİM---
    public Image Fill_Bar;
    public TextMesh Level_TextMesh;
    public GameObject Kafa;
    public GameObject Hangi_Kafa;
    public GameObject Game_Over;
    public Character Char_Script;

    //---PRİVATE İTEMLERİM---
    SpriteRenderer KafaSprt,Hangi_Kafa_Sprt; 
    /// <summary>
    /// Eski_Exp, Eski_Level and Eski_Gerekli_Exp carry the remainder, level and requirement from
    /// one Exp_Ver call to the next.
    /// </summary>
    int delay,Verilecek_Exp, Eski_Gerekli_Exp,Eski_Kalan_Exp, Eski_Level,Eski_Exp;
    float Kazanılan_Exp;
    float Exp_yüzde;
    float anim_hızı = 0.0007f;
    float sayac;
    bool yeniden,büyük, start;
    // Use this for initialization
    void Start (){
        delay = 0;
        KafaSprt = Kafa.GetComponent<SpriteRenderer>();
        Hangi_Kafa_Sprt = Hangi_Kafa.GetComponent<SpriteRenderer>();
    }
    /// <summary>
    /// Adds experience and rolls over as many levels as it covers, carrying the surplus into the
    /// next level. Each new level sets the next requirement: level 1 needs 250, levels 2 and 3 add
    /// 250 each, level 4 adds 500, levels 5 to 9 add 750, and level 10 and up add 1000. Example: at
    /// level 3 with requirement 750 and 740 stored, giving 50 makes 790, so the result is level 4
    /// with 40 left, a requirement of 1250 and the bar at 40/1250 = 0.032.
    /// </summary>
    public void Exp_Ver(int Verilen_Exp) {
        int Kalan_Exp = Eski_Exp;
        int Level = Eski_Level;
        int Gerekli_Exp = Eski_Gerekli_Exp;
        Kalan_Exp = Kalan_Exp + Verilen_Exp;
        // With a stored requirement of 0 this holds for any non-negative total, so a call at level
        // 0 lands on level 1 with requirement 250.
        while (Kalan_Exp >= Gerekli_Exp) {
            int Yedek_Exp = Kalan_Exp - Gerekli_Exp;
            Kalan_Exp = 0;
            if (Yedek_Exp > 0) {
                Kalan_Exp = Yedek_Exp;
            }
            Level = Level + 1;
            start = true;
            if (Level == 1) {
                Gerekli_Exp = 250;
            }
            else if (Level > 1 && Level < 4) {
                Gerekli_Exp = Gerekli_Exp + 250;
            }
            else if (Level == 4) {
                Gerekli_Exp = Gerekli_Exp + 500;
            }
            else if (Level > 4 && Level < 10) {
                Gerekli_Exp = Gerekli_Exp + 750;
            }
            else if (Level >= 10) {
                Gerekli_Exp = Gerekli_Exp + 1000;
            }
        }
        Level_TextMesh.text = Level + "";
        Fill_Bar.fillAmount =(float) Kalan_Exp/ Gerekli_Exp;
        Eski_Gerekli_Exp = Gerekli_Exp;
        Eski_Level = Level;
        Eski_Exp = Kalan_Exp;
       
    }
    /// <summary>
    /// Runs each frame while start is set. It grows x and y by anim_hızı until x passes 0.060, then
    /// shrinks until x falls below 0.055, clamping at each bound. Reaching the lower bound clears
    /// start and ends the pulse. The step is per frame, so each half takes about eight frames
    /// whatever the frame rate.
    /// </summary>
    void Level_Up_Hud_Anim() {
        if (!büyük) {
            gameObject.transform.localScale = new Vector3(
                   gameObject.transform.localScale.x + anim_hızı,
                   gameObject.transform.localScale.y + anim_hızı,
                   gameObject.transform.localScale.z);
        }else if (büyük) {
            gameObject.transform.localScale = new Vector3(
                   gameObject.transform.localScale.x - anim_hızı,
                   gameObject.transform.localScale.y - anim_hızı,
                   gameObject.transform.localScale.z);
        }
        if (transform.localScale.x > 0.060f) {
            gameObject.transform.localScale = new Vector3(
                  0.060f,
                  0.060f,
                  gameObject.transform.localScale.z);
            büyük = true;
        }
        else if (transform.localScale.x < 0.055f) {
            gameObject.transform.localScale = new Vector3(
                  0.055f,
                  0.055f,
                  gameObject.transform.localScale.z);
            büyük = false;
            start = false;
        }
    }
	// Update is called once per frame
	void Update (){
        delay++;
        if (Game_Over.activeInHierarchy) {
            if (start) {
                Level_Up_Hud_Anim();
            }
            // yeniden is set on every frame the panel is hidden, so this reload runs on the first
            // active frame of each game-over display.
            if (yeniden) {
                Eski_Exp = Char_Script.Eski_Exp;
                Eski_Gerekli_Exp = Char_Script.Eski_Gerekli_Exp;
                Eski_Level = Char_Script.Eski_Level;
                // Total to award is score plus 10 per Toplanan_Elmas and 10 per Toplanan_Roket;
                // for example, score 320 with 5 and 2 gives 390.
                Kazanılan_Exp = PlayerPrefs.GetInt("Score") +(PlayerPrefs.GetInt("Toplanan_Elmas")*10)+ (PlayerPrefs.GetInt("Toplanan_Roket")*10);
                yeniden = false;
            }
            // Awards in per-frame chunks sized by what remains, so large totals fill fast and the
            // last 99 go one at a time. For example, 2030 gives 50 to reach 1980, then 25 per
            // frame down to 980. Nothing happens once the total reaches 0.
            if (Kazanılan_Exp >= 2000) {
                
                Exp_Ver(50);
                Kazanılan_Exp = Kazanılan_Exp-50;
            }
            else if (Kazanılan_Exp >= 1000 && Kazanılan_Exp < 2000) {
               
                Exp_Ver(25);
                Kazanılan_Exp = Kazanılan_Exp-25;
            }
            else if (Kazanılan_Exp >= 500 && Kazanılan_Exp < 1000) {
                
                Exp_Ver(10);
                Kazanılan_Exp = Kazanılan_Exp-10;
            }
            else if (Kazanılan_Exp >= 100 && Kazanılan_Exp < 500) {
               
                Exp_Ver(5);
                Kazanılan_Exp = Kazanılan_Exp-5;
            }
            else if (Kazanılan_Exp > 0 && Kazanılan_Exp < 100) {
                Exp_Ver(1);
                Kazanılan_Exp = Kazanılan_Exp-1;
            }
        }else if (!Game_Over.activeInHierarchy) {
            yeniden = true;
            KafaSprt.sprite = Hangi_Kafa_Sprt.sprite;
            Kafa_Degistir();
            Level_TextMesh.text = PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Level") + "";
            if (PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp") != 0)
            {

                Exp_yüzde = (float)PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp") / PlayerPrefs.GetInt("Gerekli_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Exp");
            }else  {
                Exp_yüzde = 0;
            }
                    Fill_Bar.fillAmount = Exp_yüzde;
        }
    }
    /// <summary>
    /// Places and scales Kafa to suit the sprite just copied from Hangi_Kafa, matching names "1" to
    /// "9"; any other name leaves the transform as it was.
    /// </summary>
    void Kafa_Degistir() {
        if (KafaSprt.sprite.name == "1") {
            Kafa.transform.localPosition = new Vector3(0,-7,-3.8f);
            Kafa.transform.localScale = new Vector3(1.55f, 1.55f, 1);
        }
        else if (KafaSprt.sprite.name == "2") {
            Kafa.transform.localPosition = new Vector3(0.5f, -7, -3.8f);
            Kafa.transform.localScale = new Vector3(1.55f, 1.55f, 1);
        } else if (KafaSprt.sprite.name == "3") { 
            Kafa.transform.localPosition = new Vector3(0.3f, -6, -3.8f);
            Kafa.transform.localScale = new Vector3(1.55f, 1.55f, 1);
        }
        else if (KafaSprt.sprite.name == "4") {
            Kafa.transform.localPosition = new Vector3(0, -5.5f, -3.8f);
            Kafa.transform.localScale = new Vector3(1.55f, 1.55f, 1);
        }
        else if (KafaSprt.sprite.name == "5") {
            Kafa.transform.localPosition = new Vector3(0, -6f, -3.8f);
            Kafa.transform.localScale = new Vector3(1.7f, 1.7f, 1);
        }else if (KafaSprt.sprite.name == "6") {
            Kafa.transform.localPosition = new Vector3(0, -6.5f, -3.8f);
            Kafa.transform.localScale = new Vector3(1.55f, 1.55f, 1);
        }else if (KafaSprt.sprite.name == "7") {
            Kafa.transform.localPosition = new Vector3(0, -6.5f, -3.8f);
            Kafa.transform.localScale = new Vector3(1.6f, 1.6f, 1);
        }else if (KafaSprt.sprite.name == "8") {
            Kafa.transform.localPosition = new Vector3(-0.3f, -6, -3.8f);
            Kafa.transform.localScale = new Vector3(1.7f, 1.7f, 1);
        }else if (KafaSprt.sprite.name == "9") {
            Kafa.transform.localPosition = new Vector3(0.5f, -5.5f, -3.8f);
            Kafa.transform.localScale = new Vector3(1.55f, 1.55f, 1);
        }
    }
}
