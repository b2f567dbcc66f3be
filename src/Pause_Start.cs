/*
 * Toggles pause by freezing Time.timeScale and showing the pause menu, with a pause sound for the
 * selected head. The Pause_Start_Button instance also pauses itself when the app goes to the
 * background or Elmas_Market opens. Screen_Button resumes the game and clears Pause on that
 * instance, found by name. Clicks do nothing while Try_Now_Screen is active.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SocialPlatforms.GameCenter;

public class Pause_Start : MonoBehaviour {

    //---PUBLIC İTEMLERİM---
    public bool Pause;
    public GameObject Try_Now_Screen, Sabit_Zemin, Pause_Menu,Elmas_Market;
    public AudioSource Ses_Source;

    //---PRİVATE İTEMLERİM---
    AudioClip Ses_Dosyası;
    int hangi_kafa;

   
	// Use this for initialization
	void Start () {
        Pause = false;

	}
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus == true && gameObject.name == "Pause_Start_Button" && Pause_Menu.activeInHierarchy == false)
        {
            OnMouseDown();
        }
    }
    void Update(){
        // Calls OnMouseDown only while the pause menu is closed, so it pauses once; on the next
        // frame the menu is open and the check fails.
        if (gameObject.name == "Pause_Start_Button" && Elmas_Market.activeInHierarchy == true && Pause_Menu.activeInHierarchy == false) {
            OnMouseDown();
        }
    }
    /// <summary>
    /// Plays only when pausing, with sound on and Öncelik at most 4, then sets Öncelik to 4.
    /// Random.Range with ints excludes its upper bound, so heads 1 to 7 get clip 1 to 3, heads 8
    /// and 9 get clip 1, and head 10 gets clip 1 to 4. Other heads reuse whatever clip was loaded
    /// before.
    /// </summary>
    void Ses_Baslat()
    {
        if (Pause == true)
        {
            hangi_kafa = PlayerPrefs.GetInt("Kullanılan_Kafa");

            if (PlayerPrefs.GetInt("Öncelik") <= 4 && PlayerPrefs.GetInt("Ses_seviyesi") == 1)
            {
                if (hangi_kafa == 1 ||
                    hangi_kafa == 2 ||
                    hangi_kafa == 3 ||
                    hangi_kafa == 4 ||
                    hangi_kafa == 5 ||
                    hangi_kafa == 6 ||
                    hangi_kafa == 7)
                {

                    Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "/Pause/" + Random.Range(1, 4));
                }
               
                else if (hangi_kafa == 8 || hangi_kafa == 9)
                {
                    Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "/Pause/1");
                }
                else if(hangi_kafa == 10)
                {
                    Ses_Dosyası = Resources.Load<AudioClip>("Sesler/" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "/Pause/" + Random.Range(1, 5));
                }

                Ses_Source.clip = Ses_Dosyası;
                Ses_Source.Play();
                PlayerPrefs.SetInt("Öncelik", 4);


        }
        }
    }
    public bool GetDurdur(){
        return Pause;   
    }
    public bool Pause_Degistir(bool Pausee){
        Pausee = !Pausee;
        return Pausee;
    }
    void OnMouseDown(){
        if (gameObject.name == "Pause_Start_Button" && Try_Now_Screen.activeInHierarchy == false){
            Pause = Pause_Degistir(Pause);
            if (Pause == true){
                Time.timeScale = 0f;
                Pause_Menu.SetActive(true);
            }
            else if (Pause == false){
                Time.timeScale = 1f;
                Pause_Menu.SetActive(false);
            }
            Ses_Baslat();
        }if (gameObject.name == "Screen_Button" && Try_Now_Screen.activeInHierarchy == false){
            Time.timeScale = 1f;
            Pause_Menu.SetActive(false);
            // Keeps the toggle button's Pause in step so its next click pauses rather than
            // resumes.
            GameObject.Find("Pause_Start_Button").GetComponent<Pause_Start>().Pause = false;
        }
    }
}
