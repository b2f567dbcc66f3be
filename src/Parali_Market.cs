/*
 * Handles the paid-shop buttons and the watch-to-earn button, each chosen by GameObject name.
 * Clicks on any button need internet reachability. Buttons 1 to 5 forward to the matching
 * Purchaser method, and Button_6 goes through the daily reward and ad settings scripts. Button_6's
 * label shows whether there is internet and how many Gunluk_Hak remain. HandleShowResult grants
 * the ad reward when the rewarded placement finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Parali_Market : MonoBehaviour {

    //---PUBLİC İTEMLERİM---
    public Purchaser Satın_Al;
    public AdsSettings AdsSetting_Script;
    public DailyReward Daily_Reward_Script;
    public Text Reward_Cont;
    public TextMesh Reklam_TextMesh;
    public TimeManager TimeManager;

    //---PRİVATE İTEMLERİM---
    bool Açıkmı;

    // Use this for initialization
    void Start(){
        string gameId = "YOUR_GAME_ID";
        Advertisement.Initialize(gameId);
    }

    /// <summary>
    /// Logs the analytics event before checking readiness, so it is counted even when no ad is
    /// ready and the method returns early.
    /// </summary>
    public void ShowRewardedAd(){
        Dictionary<string, object> AdsParameters = new Dictionary<string, object>();
        AdsParameters.Add("Izle_Kazan_Açıldı", 1);
        Analytics.CustomEvent("Reklamlar", AdsParameters);
        if (!Advertisement.IsReady("izle_Kazan")){
            Debug.Log(string.Format("Ads not ready for placement '{0}'", "izle_Kazan"));
            return;
        }
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("izle_Kazan", options);
    }
    void Update()
    {   
        if (this.gameObject.name == "Button_6") {
            // Reachability is checked first, so a missing connection overrides the chance count.
            if (Application.internetReachability == NetworkReachability.NotReachable) {
                Reklam_TextMesh.text = "Internet\nYok" ;
            }else if (PlayerPrefs.GetInt("Gunluk_Hak") > 0) {
                Reklam_TextMesh.text = "Izle Kazan\nHak:"+PlayerPrefs.GetInt("Gunluk_Hak");
            }else if (PlayerPrefs.GetInt("Gunluk_Hak") <= 0) {
                Reklam_TextMesh.text = "Hak Bitti";
            }
        }
        
    }
    void OnMouseDown() {
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            if (gameObject.name == "Button_1"){
                Satın_Al.Market_ID_1_Satın_Al();
            }
            else if (gameObject.name == "Button_2"){
                Satın_Al.Market_ID_2_Satın_Al();
            }
            else if (gameObject.name == "Button_3"){
                Satın_Al.Market_ID_3_Satın_Al();
            }
            else if (gameObject.name == "Button_4"){
                Satın_Al.Market_ID_4_Satın_Al();
            }
            else if (gameObject.name == "Button_5"){
                Satın_Al.Market_ID_5_Satın_Al();
            }
            else if (gameObject.name == "Button_6")
            {
                // Hediye_Kodu 2 is the value HandleShowResult requires before it grants the
                // reward.
                PlayerPrefs.SetInt("Hediye_Kodu", 2);
                // With all three daily chances left and the reward panel reading CLAIM REWARD, the
                // daily reward is claimed before the ad is offered.
                if (PlayerPrefs.GetInt("Gunluk_Hak") == 3 && this.Reward_Cont.text == "CLAIM REWARD"){
                    Daily_Reward_Script.rewardClicked(); 
                    }
                if (PlayerPrefs.GetInt("Gunluk_Hak") > 0)
                {
                    AdsSetting_Script.ShowIzle_Kazan();
                }
            }
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // A finished ad pays only when Hediye_Kodu is 2: one Gunluk_Hak is spent and Elmas
                // rises by 15, so 3 chances and 40 Elmas become 2 and 55. Skipped or failed ads
                // change nothing.
                if (PlayerPrefs.GetInt("Hediye_Kodu") == 2) {
                    PlayerPrefs.SetInt("Gunluk_Hak", PlayerPrefs.GetInt("Gunluk_Hak") - 1);
                    PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 15);
                    Dictionary<string, object> AdsParameters = new Dictionary<string, object>();

                    AdsParameters.Add("Izle_Kazan_Izlendi", 1);
                    Analytics.CustomEvent("Reklamlar", AdsParameters);
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
