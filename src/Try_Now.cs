/*
 * One class serves several scene objects and branches on the GameObject name. The object named Gec
 * runs the continue countdown in Update, and the objects named Reklam and Elmas answer clicks with
 * a revive, either by ad or by spending 25 from PlayerPrefs "Elmas". Each revive right is a bool
 * on its own button instance, and Gec reads both through Reklam_Button and Elmas_Button. When both
 * rights are spent or the count reaches zero, Gec shows Game_Over, restores both rights, freezes
 * time and sends analytics.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine.Purchasing;

public class Try_Now : MonoBehaviour {

	private string gameId;
	private string appId;

	public GameObject Kilit,Char,Game_Over,Try_Now_Screen,Play_Screen,Gec, Tabela, Elmas_Score, Pause_Button,Reklam_Button,Elmas_Button, Kus_Sesi, Ruzgar_Sesi, Uzay_Sesi, Internet_Yok, Elmas_Yok;
	public Pause_Start Pause_Script;
	private int Üst,Short,Ayakkabı,Hangi_kafa, Hangi_Roket, Ses_Seviyesi;
	public Character Char_Script;
	private Rigidbody2D Char_Rig;

	protected float sayac;
	public TextMesh Elmas_Hak_Text,Reklam_Hak_Text;
	public Transform Loading_Bar;
	public bool  Tekrar_Elmas, Tekrar_Reklam;
	public AudioSource Ses_Source;
	private AudioClip Ses_Dosyası;
	public AdsSettings AdsSettings_Script;

	int hangi_kafa;

	private int Exp;

	private int Gerekli_Exp;
	private int Level;

	private int Kalan_Exp;
	private int Gelen_Exp;





	/// <summary>
	/// The opened event is logged before the readiness check, so it is counted even when nothing is
	/// shown; a finished ad returns to HandleShowResult.
	/// </summary>
	public void ShowRewardedAd(){    
	

		Analytics.CustomEvent ("Reklamlar", new Dictionary<string, object>
			{
				{ "Olunce_Devam_Açıldı", 1 }

			});


		if (!Advertisement.IsReady ("olunce_Devam")) {
			Debug.Log (string.Format ("Ads not ready for placement '{0}'", "olunce_Devam"));
			return;
		}

		var options = new ShowOptions { resultCallback = HandleShowResult };
		Advertisement.Show ("olunce_Devam",options);


	}



	/// <summary>
	/// HandleNormalShowResult only logs the outcome of this placement.
	/// </summary>
	public void ShowNormal(){    




		if (!Advertisement.IsReady ("olunce_Goster")) {
			Debug.Log (string.Format ("Ads not ready for placement '{0}'", "olunce_Goster"));
			return;
		}

		var options = new ShowOptions { resultCallback = HandleNormalShowResult };
		Advertisement.Show ("olunce_Goster",options);

	}

		void Start () {
		gameId = "YOUR_UNITY_ADS_GAME_ID";
		Advertisement.Initialize (gameId);

		Tekrar_Elmas = Tekrar_Reklam = true;

		if (name == "Gec") {

			// Only the countdown object gets a starting count; at 0.35 per frame, 100 lasts 286
			// frames, about 4.8 seconds at 60 frames per second.
			sayac = 100;
		}

		Char_Rig = Char.GetComponent<Rigidbody2D> ();
	}


	public void Yeniden(){

		Elmas_Button.GetComponent<Try_Now> ().Tekrar_Elmas = true;
		Reklam_Button.GetComponent<Try_Now> ().Tekrar_Reklam = true;
		Elmas_Hak_Text.text = "Hak\n1";
		Reklam_Hak_Text.text = "Hak\n1";
	
	


	}

	private void Ses_Baslat(){

		// Plays only when "Öncelik" is at most 4 and "Ses_seviyesi" is 1, then writes 4 back to
		// "Öncelik".
		if(PlayerPrefs.GetInt("Öncelik")<=4){
		if (PlayerPrefs.GetInt ("Ses_seviyesi") == 1) {

				hangi_kafa = PlayerPrefs.GetInt ("Kullanılan_Kafa");

				// Random.Range with int bounds excludes the upper one, so heads 1, 3, 4, 5, 7, 8
				// and 9 get clips 1 to 3, heads 2 and 10 get 1 to 4, and head 6 gets 1 to 5; any
				// other head keeps the previous clip, or null.
				if (hangi_kafa == 1 || hangi_kafa == 3 || hangi_kafa == 4 || hangi_kafa == 5 || hangi_kafa == 7 || hangi_kafa == 8 || hangi_kafa == 9) {

					Ses_Dosyası = Resources.Load<AudioClip> ("Sesler/" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "/Game Over/" + Random.Range (1, 4));
				} else if (hangi_kafa == 2  || hangi_kafa == 10) {

					Ses_Dosyası = Resources.Load<AudioClip>("Sesler/"+ PlayerPrefs.GetInt ("Kullanılan_Kafa") + "/Game Over/"+ Random.Range(1,5));

				}else if (hangi_kafa == 6) {

					Ses_Dosyası = Resources.Load<AudioClip>("Sesler/"+ PlayerPrefs.GetInt ("Kullanılan_Kafa") + "/Game Over/"+ Random.Range(1,6));

				}








Ses_Source.clip = Ses_Dosyası;

			Ses_Source.Play ();

PlayerPrefs.SetInt("Öncelik",4);







		} 
	}
		 

	}

	private void Level_Hesapla(){



	}

	public void Analitik_Değerleri(){




		Hangi_kafa = PlayerPrefs.GetInt ("Kullanılan_Kafa");
		// Outfit keys are prefixed with the head number, so head 3 reads "3_Kullanılan_Kıyafet".
		Üst = PlayerPrefs.GetInt (Hangi_kafa + "_Kullanılan_Kıyafet");
		Short = PlayerPrefs.GetInt (Hangi_kafa + "_Kullanılan_Short");
		Ayakkabı = PlayerPrefs.GetInt (Hangi_kafa + "_Kullanılan_Ayakkabı");

		Hangi_Roket = PlayerPrefs.GetInt ("Kullanılan_Rokt");



		Analytics.CustomEvent ("Ses_Açıkmı", new Dictionary<string, object>
			{
			{ "Ses_" +PlayerPrefs.GetInt("Ses_seviyesi"), 1}

			});
		

		Analytics.CustomEvent ("Görüntülenenler", new Dictionary<string, object>
			{
				{ "Görünen_Roket",PlayerPrefs.GetInt("Görünen_Roket") }

			});


		Analytics.CustomEvent ("Kullanılan_Kafalar", new Dictionary<string, object>
			{
				{ "Kafa_ID"+Hangi_kafa, 1 }

			});


		Analytics.CustomEvent ("Toplananlar", new Dictionary<string, object>
			{
				{ "Roket", PlayerPrefs.GetInt("Toplanan_Roket") },
				{ "Score", PlayerPrefs.GetInt("Score") }

			});



		Analytics.CustomEvent ("Geçen Süre", new Dictionary<string, object>
			{
				{ "Oyun_içi_Süre", PlayerPrefs.GetFloat("Oyun_İçi_Süre") }

			});



	}

	void Update () {

		if(name == "Elmas"){




		}

		if (name == "Gec") {

			Pause_Script.Pause = false;









			// With both revives spent, the run ends at once without waiting for the countdown.
			if (Reklam_Button.GetComponent<Try_Now> ().Tekrar_Reklam == false && Elmas_Button.GetComponent<Try_Now> ().Tekrar_Elmas == false) {
				
				if (Reklam_Button.GetComponent<Try_Now> ().Tekrar_Reklam == true) {

					AdsSettings_Script.ShowOlunce_Goster ();

				}

				sayac = 100;
				Char_Script.Basladi = true;
				Ses_Baslat ();
				Level_Hesapla ();
				// Both rights go back to true and sayac to 100 within this frame, otherwise this
				// branch or the one below would fire again on every Update.
				Elmas_Button.GetComponent<Try_Now> ().Tekrar_Elmas = true;
				Reklam_Button.GetComponent<Try_Now> ().Tekrar_Reklam = true;


				Game_Over.SetActive (true);
				Kus_Sesi.SetActive (false);
				Uzay_Sesi.SetActive (false);
				Ruzgar_Sesi.SetActive (false);

				PlayerPrefs.SetInt ("Retry", 0);
			
				Elmas_Hak_Text.text = "Hak\n1";
				Reklam_Hak_Text.text = "Hak\n1";
				Tabela.transform.localPosition = new Vector3 (0, 4, 5);
				Elmas_Score.transform.localPosition = new Vector3 (-3.97f, -2.05f, -5);
				Try_Now_Screen.SetActive (false);

				Time.timeScale = 0;

				Analitik_Değerleri ();


			} else if (sayac <= 0) {

				Analitik_Değerleri ();

				// The interstitial is shown only when the Reklam button's right is still unused.
				if (Reklam_Button.GetComponent<Try_Now> ().Tekrar_Reklam == true) {

					
					AdsSettings_Script.ShowOlunce_Goster ();
				}

				sayac = 100;
				Char_Script.Basladi = true;
				Ses_Baslat ();
				Level_Hesapla ();
				Elmas_Button.GetComponent<Try_Now> ().Tekrar_Elmas = true;
				Reklam_Button.GetComponent<Try_Now> ().Tekrar_Reklam = true;
				Elmas_Hak_Text.text = "Hak\n1";
				Reklam_Hak_Text.text = "Hak\n1";

				Game_Over.SetActive (true);
				Kus_Sesi.SetActive (false);
				Uzay_Sesi.SetActive (false);
				Ruzgar_Sesi.SetActive (false);	
				PlayerPrefs.SetInt ("Retry", 0);
				Tabela.transform.localPosition = new Vector3 (0, 4, 5);
				Elmas_Score.transform.localPosition = new Vector3 (-3.97f, -2.05f, -5);
				Try_Now_Screen.SetActive (false);
				Time.timeScale = 0;
			}
					

			// The count pauses while the Internet_Yok or Elmas_Yok popup is shown; because this
			// check follows the branches, sayac reaching 0 is acted on in the next Update.
			if (sayac > 0 && Internet_Yok.activeInHierarchy==false && Elmas_Yok.activeInHierarchy==false) {


				sayac = sayac-0.35f;
				// A count of 50 gives a half-filled bar.
				Loading_Bar.GetComponent<UnityEngine.UI.Image> ().fillAmount = sayac / 100;





			}


			



		}


     



	}
	void OnMouseDown()
	{



		if (name == "Reklam" && Tekrar_Reklam == true) {

			// Offline, only the Internet_Yok popup appears, which also halts Gec's countdown.
			if (Application.internetReachability == NetworkReachability.NotReachable) {


				Internet_Yok.SetActive (true);
			} else {
				
				// Hediye_Kodu 1 marks the ad as a revive; HandleShowResult checks it when a
				// finished ad returns.
				PlayerPrefs.SetInt ("Hediye_Kodu", 1);

				AdsSettings_Script.ShowIzle_Kazan();

			}
			     



		} else if(name == "Elmas" && Tekrar_Elmas==true){




			print (PlayerPrefs.GetInt ("Elmas"));
			// A balance of 30 leaves 5; below 25 the Elmas_Yok popup appears and halts the
			// countdown.
			if (PlayerPrefs.GetInt ("Elmas") >= 25) {
				
				PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 25);

				Time.timeScale = 1;
				Pause_Button.SetActive (true);
				Char_Script.Basladi = true;

				Gec.GetComponent<Try_Now> ().sayac = 100;

				// Once false, this click branch cannot run again, and Gec's Update counts this
				// right as spent.
				Tekrar_Elmas = false;
				Elmas_Hak_Text.text = "Hak\n0";


				Char_Rig.gravityScale = 1;

				Char_Rig.velocity = new Vector2 (0.1f, 50);
				Try_Now_Screen.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt("Elmas") <25) {



				Elmas_Yok.SetActive (true);

			}


		} else if(name =="Gec"){

			// The count is set to zero so the next Update runs the game-over branch.
			sayac = 0;
		
		
		}



              






	}

	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");

			// A finished ad revives only when Hediye_Kodu is 1; skipped or failed ads only log.
			if(PlayerPrefs.GetInt("Hediye_Kodu")==1){


				Tekrar_Canlan ();

				Analytics.CustomEvent ("Reklamlar", new Dictionary<string, object>
					{
						{ "Olunce_Devam_İzlendi", 1 }

					});

			}
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	private void HandleNormalShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
		
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	/// <summary>
	/// Reads and clears this instance's Tekrar_Reklam, so it must run on the Reklam button object
	/// for Gec to see the right spent; a second call does nothing.
	/// </summary>
	public void Tekrar_Canlan(){

		
		if (Tekrar_Reklam == true) {

			Time.timeScale = 1;
			Pause_Button.SetActive (true);
			Char_Script.Basladi = true;
			Gec.GetComponent<Try_Now> ().sayac = 100;


			Tekrar_Reklam = false;
			Reklam_Hak_Text.text = "Hak\n0";
			Char_Rig.gravityScale = 1;
			Char_Rig.velocity = new Vector2(0.1f,50);
			Try_Now_Screen.gameObject.SetActive (false);




		}




	}
}
