/*
 * One click handler shared by many menu objects, each choosing its behaviour by its GameObject
 * name. Clicking any button other than Ses shows Open and hides Close, while Ses toggles the
 * stored sound setting and its sprite follows that setting every frame. Named buttons also record
 * the current page in PlayerPrefs and send an analytics event. The play, retry and game-over
 * buttons reset the scene for the next run or the menu, sending session analytics through
 * Analitik_Değerleri where they leave a game-over screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Main_Menu_Buttons : MonoBehaviour {
    //---PUBLİC İTEMLERİM---
    public GameObject Open, Close, Game_Over_Kapat, Game_Over_Ac, Sabit_Zemin, Ses_Button, Roketler, Level_Bar, Tabela, Skiller;
    public Character Karakter_Script;
    public Try_Now Elmas, Reklam, Gec;
    public TextMesh Oyun;
    public Kiyafet_Al Kıyafet_Al_Script;
    
    //---PRİVATE İTEMLERİM---
    int Üst, Short, Ayakkabı, Hangi_kafa,Hangi_Roket, Ses_Seviyesi;
    bool Firebase_Calıstı;
    int Exp,Gerekli_Exp,Level,Kalan_Exp,Gelen_Exp;

    /// <summary>
    /// Sends five custom analytics events built from PlayerPrefs values. The sound and head events
    /// put the value in the parameter name with a count of 1, so sound level 1 gives parameter
    /// Ses_1 and head 3 gives Kafa_ID3. The other events send the stored numbers as values.
    /// </summary>
    public void Analitik_Değerleri() {
        Hangi_kafa = PlayerPrefs.GetInt("Kullanılan_Kafa");
        // Outfit keys are prefixed with the head id; for example, head 2 reads
        // 2_Kullanılan_Kıyafet.
        Üst = PlayerPrefs.GetInt(Hangi_kafa + "_Kullanılan_Kıyafet");
        Short = PlayerPrefs.GetInt(Hangi_kafa + "_Kullanılan_Short");
        Ayakkabı = PlayerPrefs.GetInt(Hangi_kafa + "_Kullanılan_Ayakkabı");
        Hangi_Roket = PlayerPrefs.GetInt("Kullanılan_Rokt");
        Dictionary<string, object> Parametreler = new Dictionary<string, object>();
        Parametreler.Add("Ses_" + PlayerPrefs.GetInt("Ses_seviyesi"), 1);
        Analytics.CustomEvent("Ses_Açıkmı", Parametreler);
        Parametreler = new Dictionary<string, object>();
        Parametreler.Add("Görünen_Roket" , PlayerPrefs.GetInt("Görünen_Roket"));
        Analytics.CustomEvent("Görüntülenenler", Parametreler);
        Parametreler = new Dictionary<string, object>();
        Parametreler.Add("Kafa_ID" + Hangi_kafa,  1);
        Analytics.CustomEvent("Kullanılan_Kafalar", Parametreler);
        Parametreler = new Dictionary<string, object>();
        Parametreler.Add("Roket" , PlayerPrefs.GetInt("Toplanan_Roket"));
        Parametreler.Add("Score" , PlayerPrefs.GetInt("Score"));
        Analytics.CustomEvent("Toplananlar", Parametreler);
        Parametreler = new Dictionary<string, object>();
        Parametreler.Add("Oyun_içi_Süre", PlayerPrefs.GetFloat("Oyun_İçi_Süre"));
        Analytics.CustomEvent("Geçen Süre", Parametreler);
    }
    void Start () {
        if (gameObject.name == "Play_Button") {
            Analytics.CustomEvent("Ana Menü");
            PlayerPrefs.SetString("Şimdiki_Sayfa","Ana Menü");
        }
        // Runs on every instance, so Retry returns to 0 at scene start; only Play_Button sets it
        // back to 1.
        PlayerPrefs.SetInt("Retry", 0);
        if (gameObject.name == "Ses"){
            if (PlayerPrefs.GetInt("Ses_seviyesi") == 1) {
                Ses_Button.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Ana_Menu/Acik");
            } 
            else if (PlayerPrefs.GetInt("Ses_seviyesi") == 0) {
                Ses_Button.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Ana_Menu/Kapali");       
            }
        }
	}
    void Update() {
        
        // Reloaded every frame so the icon follows any change to Ses_seviyesi, including the
        // toggle in OnMouseDown; values other than 0 or 1 leave the sprite unchanged.
        if (gameObject.name == "Ses"){
            if (PlayerPrefs.GetInt("Ses_seviyesi") == 1) {

                Ses_Button.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Ana_Menu/Acik");
            }else if (PlayerPrefs.GetInt("Ses_seviyesi") == 0) {
                Ses_Button.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Ana_Menu/Kapali");
            }
        }
        // Escape on the Back object shows Open and hides Close like a click, but skips the page
        // and analytics updates.
        if (Input.GetKeyDown("escape") && gameObject.name == "Back" && gameObject.name != "Ses") {

            Open.SetActive(true);
            Close.SetActive(false);
        }
    }
    void Level_Hesapla() {
    }
    /// <summary>
    /// Several of the name checks can apply to one click; for example, Market both records its page
    /// and calls Kıyafet_Al_Script.Yeniden further down.
    /// </summary>
    void OnMouseDown() {
        // Every button except Ses first swaps Open for Close. Ses instead flips the stored sound
        // level between 1 and 0, leaving any other value unchanged.
        if(gameObject.name != "Ses") {
            Open.SetActive(true);
            Close.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Ses_seviyesi") == 1) {
            PlayerPrefs.SetInt("Ses_seviyesi" , 0);            
        }else if (PlayerPrefs.GetInt("Ses_seviyesi") == 0) {
            PlayerPrefs.SetInt("Ses_seviyesi", 1);
        }
        if (gameObject.name == "Back") {
            Analytics.CustomEvent("Ana Menü");
            PlayerPrefs.SetString("Şimdiki_Sayfa","Ana Menü");
        }
        if (gameObject.name == "Market") {
            Analytics.CustomEvent("Kıyafet_Al_Ekranı");
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Kıyafet_Al_Ekranı");
        }
        if (gameObject.name == "Hakkında") {
            Analytics.CustomEvent("Hakkında_Ekranı");
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Hakkında_Ekranı");
        }
        if (gameObject.name == "Kafalar_Button") {
            Analytics.CustomEvent("Kafa_Al_Ekranı");
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Kafa_Al_Ekranı");
        }
        if (gameObject.name == "Roket") {
            // Moves the Roketler panel to y = 0.1, keeping its x and z.
            Roketler.transform.localPosition = new Vector3(Roketler.transform.localPosition.x,0.1f,Roketler.transform.localPosition.z);
            Analytics.CustomEvent("Roket_Al_Ekranı");
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Roket_Al_Ekranı"); 
        }
        // Starts a run. It resets the three Try_Now objects, sets Retry to 1 and Score to 0, and
        // moves Tabela and Level_Bar into place. It then straightens the character, clears its AC
        // animator flag, hides Skiller and swaps the game-over objects.
        if (gameObject.name == "Play_Button") {
            Analytics.CustomEvent("Oyun_İçi");
            Elmas.Yeniden();
            Reklam.Yeniden();
            Gec.Yeniden();
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Oyun_İçi");
            Hangi_kafa = PlayerPrefs.GetInt("Kullanılan_Kafa");
            Üst = PlayerPrefs.GetInt(Hangi_kafa + "_Kullanılan_Kıyafet");
            Short = PlayerPrefs.GetInt(Hangi_kafa + "_Kullanılan_Short");
            Ayakkabı = PlayerPrefs.GetInt(Hangi_kafa + "_Kullanılan_Ayakkabı");
            Hangi_Roket = PlayerPrefs.GetInt("Kullanılan_Rokt");
            PlayerPrefs.SetInt("Retry", 1);
            PlayerPrefs.SetInt("Animasyon_Acik" ,1);
            PlayerPrefs.SetInt("Score", 0);
            Sabit_Zemin.tag = "Yok";
            Tabela.transform.localPosition = new Vector3(0,  4.75f,5);
            Level_Bar.transform.localPosition = new Vector3(0,0f,-5 );

            Karakter_Script.gameObject.transform.localRotation =Quaternion.identity;
            Karakter_Script.gameObject.GetComponent<Animator>().SetBool("AC", false);
            Skiller.SetActive(false);
            Game_Over_Ac.SetActive(true);
            Game_Over_Kapat.SetActive(false);
        }
        // Both game-over menu buttons send session analytics and reset the same scene objects as
        // Play_Button before returning to the menu, but leave Score and Retry as they are.
        if (gameObject.name == "Game_Over_Main_Menu2") {
            Analitik_Değerleri();
            Analytics.CustomEvent("Ana Menü");
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Ana Menü");
            Level_Hesapla();
            PlayerPrefs.SetInt("Animasyon_Acik",1);
            Sabit_Zemin.tag = "Yok";
            Tabela.transform.localPosition = new Vector3(0, 4.75f, 5);
            Level_Bar.transform.localPosition = new Vector3(0, 0f, -5);

            Karakter_Script.gameObject.transform.localRotation = Quaternion.identity;
            Karakter_Script.gameObject.GetComponent<Animator>().SetBool("AC", false);
            Skiller.SetActive(false);
            Game_Over_Kapat.SetActive(false);
        }
        if (gameObject.name == "Market") {
            Kıyafet_Al_Script.Yeniden();
        }
        if (gameObject.name == "Game_Over_Main_Menu") {
            Analitik_Değerleri();
            Analytics.CustomEvent("Ana Menü");
            PlayerPrefs.SetString("Şimdiki_Sayfa", "Ana Menü");
            PlayerPrefs.SetInt("Animasyon_Acik" ,1);
            Sabit_Zemin.tag = "Yok";
            Karakter_Script.gameObject.transform.localRotation = Quaternion.identity;
            Karakter_Script.gameObject.GetComponent<Animator>().SetBool("AC", false);
            Tabela.transform.localPosition = new Vector3(0, 4.75f, 5);
            Level_Bar.transform.localPosition = new Vector3(0, 0f, -5);
            Skiller.SetActive(false);
            Game_Over_Kapat.SetActive(false);
        }
        // Retry sends session analytics and resets the Try_Now objects and Score like Play_Button,
        // then hands the character reset to Karakter_Script.Yeniden. It does not change the
        // game-over objects or the stored page.
        if (gameObject.name == "Retry") {
            Analitik_Değerleri();
            Elmas.Yeniden();
            Reklam.Yeniden();
            Gec.Yeniden();
            Analytics.CustomEvent("Oyun_İçi");
            Level_Hesapla();
            PlayerPrefs.SetInt("Animasyon_Acik" ,1);
            Sabit_Zemin.tag = "Yok";
            PlayerPrefs.SetInt("Score", 0);
         
            Karakter_Script.gameObject.transform.localRotation = Quaternion.identity;
            Karakter_Script.gameObject.GetComponent<Animator>().SetBool("AC", false);
            Tabela.transform.localPosition = new Vector3(0, 4.75f, 5);
            Level_Bar.transform.localPosition = new Vector3(0, 0f, -5);
            Skiller.SetActive(false);
            Karakter_Script.Yeniden();
        }
    }
}
