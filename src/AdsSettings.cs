/*
 * Manages two Google Mobile Ads placements: an interstitial held in Olunce_Goster and the app-wide
 * rewarded video held in OdulluReklam_Izle_Kazan. Start requests both and hooks their close events
 * to Close_Video, which requests fresh ads whenever either one is dismissed. The Show methods
 * display an ad only when it has already loaded, and they log a Reklamlar Analytics event just
 * before. When the video pays out, the value stored under the PlayerPrefs key Hediye_Kodu at that
 * moment selects the reward.
 */
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class AdsSettings : MonoBehaviour {
    
    private InterstitialAd Olunce_Goster;
    private RewardBasedVideoAd OdulluReklam_Izle_Kazan;

    /// <summary>
    /// Private copies of the inspector IDs, taken once in Start; every later load reads these
    /// copies, not the public fields.
    /// </summary>
    private string OlunceGenisID;
    private string IzleKazanID;
    public string AOlunceGenisID;
    public string AIzleKazanID;

    public Try_Now Reklam_Button;
    // Use this for initialization
    void Start () {

        OlunceGenisID = AOlunceGenisID;
        IzleKazanID = AIzleKazanID;

        OdulluReklam_Izle_Kazan = RewardBasedVideoAd.Instance;
        // The interstitial is bound to its unit ID when it is built, while the rewarded video
        // receives IzleKazanID with each LoadAd call.
        Olunce_Goster = new InterstitialAd(OlunceGenisID);

        LoadVideoAd();
        LoadGenisAd();

        // Close_Video handles the close event of both ads, so dismissing either one refills both.
        Olunce_Goster.OnAdClosed += Close_Video;
        OdulluReklam_Izle_Kazan.OnAdRewarded += OdulluReklam_Izle_Kazan_OnAdRewarded;
        OdulluReklam_Izle_Kazan.OnAdClosed += Close_Video;
        OdulluReklam_Izle_Kazan.OnAdStarted += OdulluReklam_Izle_Kazan_OnAdStarted;
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
    }

    private void OdulluReklam_Izle_Kazan_OnAdStarted(object sender, System.EventArgs e)
    {
    }

    private void OdulluReklam_Izle_Kazan_OnAdRewarded(object sender, Reward e)
    {
        // Each branch reads Hediye_Kodu afresh. Any other value, including the 0 returned for a
        // missing key, grants nothing.
        if (PlayerPrefs.GetInt("Hediye_Kodu") == 1) //Can Doldur
        {
           
            Reklam_Button.Tekrar_Canlan();

            Analytics.CustomEvent("Reklamlar", new Dictionary<string, object>
               {
                { "Olunce_Devam_İzlendi", 1 },
              
               });

        }

        if (PlayerPrefs.GetInt("Hediye_Kodu") == 2) // 15 Elmas
        {
            // Example: Gunluk_Hak 3 and Elmas 40 become 2 and 55 after one reward.
            PlayerPrefs.SetInt("Gunluk_Hak", PlayerPrefs.GetInt("Gunluk_Hak") - 1);
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 15);
            Analytics.CustomEvent("Reklamlar", new Dictionary<string, object>
               {
                { "Izle_Kazan_Izlendi", 1 },

               });
        }
    }
    // Update is called once per frame
    void Update () {
		
	}

    // The rewarded video is one object for the whole app, so a destroyed settings object lets go of it.
    void OnDestroy () {
        OdulluReklam_Izle_Kazan.OnAdRewarded -= OdulluReklam_Izle_Kazan_OnAdRewarded;
        OdulluReklam_Izle_Kazan.OnAdClosed -= Close_Video;
        OdulluReklam_Izle_Kazan.OnAdStarted -= OdulluReklam_Izle_Kazan_OnAdStarted;
    }



    public void Close_Video(object sender, System.EventArgs args)
    {
        // Both Load methods return early when their ad is already loaded, so the ad that was not
        // closed gets no duplicate request.
        LoadVideoAd();
        // An interstitial is used once: a new one takes the next ad.
        if (!Olunce_Goster.IsLoaded())
        {
            // A loaded interstitial is kept; only an unloaded one is rebuilt with the same ID and
            // handler.
            Olunce_Goster.Destroy();
            Olunce_Goster = new InterstitialAd(OlunceGenisID);
            Olunce_Goster.OnAdClosed += Close_Video;
        }
        LoadGenisAd();
    }



    public void LoadGenisAd()
    {
        if (!Olunce_Goster.IsLoaded())
        {
            AdRequest request = new AdRequest.Builder().Build();
            Olunce_Goster.LoadAd(request);
        }
    }

    public void LoadVideoAd()
    {
        if (!OdulluReklam_Izle_Kazan.IsLoaded())
        {
            AdRequest request = new AdRequest.Builder().Build();
            OdulluReklam_Izle_Kazan.LoadAd(request, IzleKazanID);
            
        }
    }


    public void ShowIzle_Kazan()
    {
        // Nothing happens when no video has loaded, so the event counts only videos actually
        // shown.
        if (OdulluReklam_Izle_Kazan.IsLoaded())
        {
           



            Analytics.CustomEvent("Reklamlar", new Dictionary<string, object>
               {
                { "Izle_Kazan_Açıldı", 1 },

               });


            OdulluReklam_Izle_Kazan.Show();


        }
    }



    public void ShowOlunce_Goster()
    {
        if (Olunce_Goster.IsLoaded())
        {
            Analytics.CustomEvent("Reklamlar", new Dictionary<string, object>
               {
                { "Olunce_Devam_Açıldı", 1 },

               });
            Olunce_Goster.Show();
        }
    }
}
