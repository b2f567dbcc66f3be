/*
 * Times how long each screen stays current and reports it to Unity Analytics. Every frame it reads
 * the previous and current screen names from PlayerPrefs. When they differ, or when the app quits,
 * it sends the seconds spent on the previous screen.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class Analitik_Suresi : MonoBehaviour {

	private string Önceki_Sayfa;
	private string Şimdiki_Sayfa;
	private float Toplam_Süre;
	private string sayfa;

	void Start() {
		Toplam_Süre = 0;
		PlayerPrefs.SetString("Şimdiki_Sayfa", "Ana Menü");
	}

	void Update() {
		Toplam_Süre = Toplam_Süre + Time.deltaTime;
		Önceki_Sayfa = PlayerPrefs.GetString("Önceki_Sayfa");
		Şimdiki_Sayfa = PlayerPrefs.GetString("Şimdiki_Sayfa");
		if (Önceki_Sayfa != Şimdiki_Sayfa) {
			Analytics.CustomEvent("Geçen Süre", new Dictionary<string, object> {

				{PlayerPrefs.GetString("Önceki_Sayfa"), Toplam_Süre}
	
			});
			// Resetting the timer and copying the current name make the next change measure from
			// this frame.
			Toplam_Süre = 0;
			PlayerPrefs.SetString("Önceki_Sayfa", Şimdiki_Sayfa);

		}
	}
	void OnApplicationQuit() {
		Analytics.CustomEvent("Geçen Süre", new Dictionary<string, object> {
		
				{PlayerPrefs.GetString("Önceki_Sayfa"), Toplam_Süre}
		
			});
	}

}
