/*
 * Brings back the three daily watch-to-earn rights a day after the first one is used. The click
 * stores the time in "Reward_Time"; until a day has passed the text shows the time left, then
 * "Gunluk_Hak" goes back to 3 and the text reads "CLAIM REWARD" again.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class DailyReward : MonoBehaviour {

	public Text Reward_Text;

	void Update () {
		if (PlayerPrefs.GetString ("Reward_Time") == "") {
			Reward_Text.text = "CLAIM REWARD";
			return;
		}
		TimeSpan Kalan = DateTime.Parse (PlayerPrefs.GetString ("Reward_Time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).AddDays (1) - DateTime.UtcNow;
		if (Kalan <= TimeSpan.Zero) {
			PlayerPrefs.SetInt ("Gunluk_Hak", 3);
			PlayerPrefs.SetString ("Reward_Time", "");
			Reward_Text.text = "CLAIM REWARD";
		} else {
			Reward_Text.text = Kalan.ToString (@"hh\:mm\:ss");
		}
	}

	// Parali_Market calls this when the first of the three rights is used.
	public void rewardClicked () {
		PlayerPrefs.SetString ("Reward_Time", DateTime.UtcNow.ToString ("o"));
	}
}
