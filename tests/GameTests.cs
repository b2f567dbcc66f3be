/*
 * One short test for each thing the game does, through the start's own scene and typed commands.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Launch;

/// <summary>
/// Every test launches through Play on a fresh file from NewPrefs or one seeded by Saved, then
/// reads the scene that launch leaves behind through Find, Get and Show, along with PlayerPrefs and
/// the printed output. The console, the scene and PlayerPrefs are shared statics, so Launch turns
/// off parallel test runs, and each check must follow the Play it belongs to.
/// </summary>
public class GameTests
{
    [Fact]
    public void FirstLaunchSeedsTheDefaultsAndALaterLaunchKeepsTheProgress()
    {
        var prefs = NewPrefs();
        // The one click on Ses changes a stored setting during the first launch, so the second
        // launch at the end can show that seeding leaves existing progress alone.
        Play(prefs, Menu, "click Ses");
        // Reading the file back shows what the launch wrote to disk, not only what it held in
        // memory.
        PlayerPrefs.Load(prefs);
        Assert.Equal(1, PlayerPrefs.GetInt("Ilk"));
        Assert.Equal(3, PlayerPrefs.GetInt("Gunluk_Hak"));
        Assert.Equal(1, PlayerPrefs.GetInt("Kafa_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Kafa_2"));
        Assert.Equal(250, PlayerPrefs.GetInt("Gerekli_11_Exp"));
        Assert.Equal(1, PlayerPrefs.GetInt("4_Kıyafet_1"));

        // A one-frame launch on the same file prints the stored value, which must still be the 0
        // left by the first launch's click.
        Assert.Contains("Ses_seviyesi = 0", Play(prefs, "frames 1", "pref Ses_seviyesi"));
    }

    [Fact]
    public void TheIntroShowsTheVideoThenTheGameThenTheCameraAndScoreBoard()
    {
        var prefs = NewPrefs();
        // Each Play is a new launch counted from frame zero, so these counts bracket when things
        // change: the video is off after 11 frames and on after 13, the game is up by 206 while
        // the camera is still off, and by 301 the intro is gone and the camera and board are on.
        Play(prefs, "frames 11");
        Assert.False(Find("Video").activeSelf);
        Play(prefs, "frames 13");
        Assert.True(Find("Video").activeSelf);
        Assert.True(Find("Intro_Ses").activeSelf);
        Assert.False(Find("Game").activeSelf);
        Play(prefs, "frames 206");
        Assert.True(Find("Game").activeSelf);
        Assert.False(Find("Main Camera").activeSelf);
        Play(prefs, "frames 301");
        Assert.False(Find("Intro").activeSelf);
        Assert.True(Find("Main Camera").activeSelf);
        Assert.True(Find("Tabela").activeSelf);
    }

    [Fact]
    public void MenuButtonsOpenTheirScreensAndBackOrEscapeReturnWithAnalytics()
    {
        // Escape leaves the About screen while the other screens use Back, so both ways home are
        // tried; the final click leaves the rockets screen open for the scene checks below.
        var output = Play(NewPrefs(), Menu, "click Market", "frames 60", "click Market_Ekrani/Back",
            "click Hakkında", "key escape", "click Kafalar_Button", "click Kafalar_Ekrani/Back", "click Roket");
        Assert.Contains("Analytics: Kıyafet_Al_Ekranı", output);
        // The time spent on the outfit screen is logged on leaving it; the 60 frames between
        // opening it and Back give a value starting with 1.01.
        Assert.Contains("Analytics: Geçen Süre {Kıyafet_Al_Ekranı: 1.01", output);
        Assert.Contains("Analytics: Hakkında_Ekranı", output);
        Assert.Contains("Analytics: Kafa_Al_Ekranı", output);
        Assert.Contains("Analytics: Roket_Al_Ekranı", output);
        Assert.False(Find("Hakkinda_Ekrani").activeSelf);
        Assert.True(Find("Roket_Ekrani").activeSelf);
        Assert.False(Find("Ana_Menu").activeSelf);
        // Şimdiki_Sayfa holds the same name as the analytics event of the screen opened last.
        Assert.Equal("Roket_Al_Ekranı", PlayerPrefs.GetString("Şimdiki_Sayfa"));
    }

    [Fact]
    public void TheSoundSwitchSilencesEveryClipAndItsSpriteFollows()
    {
        var prefs = Saved(("Kafa_2", 1));
        // Kafa_2 is owned in the seeded file, so its slot button selects it; with sound switched
        // off, none of these clicks may print a Sound line.
        var silent = Play(prefs, Menu, "click Ses", "click Kafalar_Button", "click Kafa_2", "click Kafa_Satin_Alma_2");
        Assert.Contains("sprite Ana_Menu/Kapali", Show("Ses"));
        Assert.Equal(2, PlayerPrefs.GetInt("Kullanılan_Kafa"));
        Assert.DoesNotContain("Sound:", silent);

        // The mute is kept in prefs, so in this new launch the intro sound is already off at frame
        // 13, where the intro test finds it on; 13 + 287 = 300 frames reach the menu, then Ses
        // turns sound back on and the head choice plays a clip under Sesler/2/Anasayfa/.
        var loud = Play(prefs, "frames 13", "show Intro_Ses", "frames 287", "click Ses", "click Kafalar_Button", "click Kafa_2");
        Assert.Contains("Intro_Ses: inactive", loud);
        Assert.Contains("sprite Ana_Menu/Acik", Show("Ses"));
        Assert.Contains("Sound: Sesler/2/Anasayfa/", loud);
    }

    [Fact]
    public void ARunCountsDownBouncesFollowsTheCharacterAndRecyclesPlatforms()
    {
        // show Sayac right after Play_Button catches the countdown at 3; after 150 frames the run
        // is live, the first bounce is on the fixed grass platform, and a 0.2 tilt held for 10
        // frames moves the character right and flips its head before the tilt is released.
        var output = Play(NewPrefs(), "frames 300", "click Play_Button", "show Sayac", "frames 150", "touch Karakter Zemin_Grass_Sabit",
            "tilt 0.2", "frames 10", "show Karakter/Kafa", "tilt 0", "frames 25", "touch Karakter Zemin_1", "frames 50", "touch Karakter Zemin_3", "frames 20");
        Assert.Contains("Sayac: active, position (0, 0, 0), text \"3\"", output);
        Assert.True(Find("Pause_Start_Button").activeInHierarchy);
        Assert.Equal("Sabit_Zemin", Find("Zemin_Grass_Sabit").tag);
        Assert.True(Get<SpriteRenderer>("Karakter/Kafa").flipX);
        Assert.Contains("Sound: Sesler/Ziplama_Sesi", output);
        var karakter = Find("Karakter").transform.position;
        Assert.True(karakter.x > 0.5f);
        // The exact score is left open; only the on-screen text has to match the stored one.
        Assert.True(PlayerPrefs.GetInt("Score") >= 5);
        Assert.Equal(PlayerPrefs.GetInt("Score").ToString(), Get<TextMesh>("Score_Text").text);
        // The camera trails above the character by 0.5 to 2.6 units, and neighbouring platforms
        // stand 1.8 apart.
        Assert.InRange(Find("Main Camera").transform.position.y - karakter.y, 0.5f, 2.6f);
        Assert.Equal(1.8f, Find("Zemin_2").transform.position.y - Find("Zemin_1").transform.position.y, 3);

        // Passing Zemin_1 into the spawner recycles it under the next count: Zemin_22 ends at 21 ×
        // 1.8 + 1.8 = 39.6, one 1.8 step above the 21st, and 25 frames later Zemin_2 is gone while
        // Zemin_23 exists.
        Play(NewPrefs(), Run, "touch Karakter Zemin_Grass_Sabit", "pass Zemin_1 Zemin_Spawn", "frames 25");
        Assert.Equal(21 * 1.8f + 1.8f, Find("Zemin_22").transform.position.y, 3);
        Assert.Null(Find("Zemin_2"));
        Assert.NotNull(Find("Zemin_23"));

        // Once 25 platforms are placed, a background tile takes the transition background up; a new run brings it back.
        output = Play(NewPrefs(), Run, "touch Karakter Zemin_Grass_Sabit", "pass Zemin_1 Zemin_Spawn", "pass Zemin_2 Zemin_Spawn", "pass Zemin_3 Zemin_Spawn",
            "pass Zemin_4 Zemin_Spawn", "pass BG_1 Zemin_Spawn", "show Gecis_BG", "click Pause_Start_Button", "click Game_Over_Main_Menu2", "click Play_Button");
        Assert.Contains("Gecis_BG: active, position (0, 24.94, 0)", output);
        // Going to the main menu from the pause menu and pressing Play again puts the transition
        // background back at (0, -20, 0), and none of these steps may log an error.
        Assert.True(Find("Gecis_BG").transform.position == new Vector3(0, -20, 0));
        Assert.DoesNotContain("Error:", output);
    }

    [Fact]
    public void PickingUpADiamondAndARocketGrowsTheBalanceCountersAndExperienceAndLiftsTheCharacter()
    {
        // Rocket 3 is seeded as owned and in use, so the rocket pickup below uses that rocket.
        var prefs = Saved(("Kullanılan_Rokt", 3), ("Rokt_3", 1));
        Play(prefs, Run, "touch Karakter Zemin_Grass_Sabit", "frames 5", "pass Karakter Elmas_1", "pass Karakter Roket_1", "frames 20");
        Assert.Equal(1, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(1, PlayerPrefs.GetInt("Toplanan_Elmas"));
        Assert.Equal(1, PlayerPrefs.GetInt("Toplanan_Roket"));
        // The two pickups together give 20 experience; the level-up test shows a diamond alone
        // gives 10.
        Assert.Equal(20, PlayerPrefs.GetInt("Kafa_1_Exp"));
        Assert.Equal("1", Get<TextMesh>("Elmas_Score").text);
        // A collected diamond still exists afterwards, parked at (5, 0, 0) back under Elmaslar.
        Assert.True(Find("Elmas_1").transform.position == new Vector3(5, 0, 0));
        Assert.Same(Find("Elmaslar").transform, Find("Elmas_1").transform.parent);
        Assert.Equal(32f, Get<Rigidbody2D>("Karakter").velocity.y);
    }

    [Fact]
    public void ExperienceLevelsUpAndTheGameOverBarFillsWithTheRunsGains()
    {
        // Starting 5 short of the 250 needed, the diamond's 10 experience gives 255: level 2 with
        // 5 left over and 500 needed next.
        var prefs = Saved(("Kafa_1_Exp", 245));
        Play(prefs, Run, "touch Karakter Zemin_Grass_Sabit", "frames 5", "pass Karakter Elmas_1", "show Level_Up_Screen", "frames 120", "click Gec", "frames 60");
        Assert.Equal(2, PlayerPrefs.GetInt("Kafa_1_Level"));
        Assert.Equal(5, PlayerPrefs.GetInt("Kafa_1_Exp"));
        Assert.Equal(500, PlayerPrefs.GetInt("Gerekli_1_Exp"));
        Assert.True(Find("Game_Over").activeInHierarchy);
        Assert.Equal("2", Get<TextMesh>("Level_Text").text);
        // The bar adds the run's score plus 10 to the stored 245; with a score of 3, gained is 13
        // and the fill is (245 + 13 - 250) / 500 = 0.016.
        int gained = PlayerPrefs.GetInt("Score") + 10;
        Assert.Equal((245 + gained - 250) / 500f, Get<Image>("Level_Fill").fillAmount, 3);

        // A menu launch on the same file shows the new level, so the level-up was saved.
        Play(prefs, Menu);
        Assert.Equal("2", Get<TextMesh>("Level_Info").text);
    }

    [Fact]
    public void ThePauseButtonTheScreenButtonLeavingTheAppAndTheDiamondMarketPauseAndResume()
    {
        // Level 5 is seeded here and below; at level 4 the 2x skill is still locked (see the rule
        // tests), and at level 5 a click on it with an empty balance opens the diamond market,
        // which keeps the run paused.
        var output = Play(Saved(("Kafa_1_Level", 5)), Run, "click Pause_Start_Button");
        Assert.True(Find("Pause_Menu").activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Sound: Sesler/1/Pause/", output);

        var prefs = Saved(("Kafa_1_Level", 5));
        Play(prefs, Run, "click Pause_Start_Button", "click Screen_Button");
        Assert.False(Find("Pause_Menu").activeInHierarchy);
        Assert.Equal(1, Time.timeScale);

        // The pause command stands for the app being left mid-run, the case in the test's name; it
        // opens the same pause menu as the button.
        Play(prefs, Run, "pause");
        Assert.True(Find("Pause_Menu").activeInHierarchy);

        Play(prefs, Run, "click 2x_Skill", "frames 1");
        Assert.True(Find("Elmas_Market").activeInHierarchy);
        Assert.True(Find("Pause_Menu").activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AFallOpensTryNowWhoseCountdownEndsInGameOverAndDiamondsReviveTheCharacter()
    {
        // With 30 diamonds a revive is affordable: it takes 25, leaving 5, spends the one diamond
        // right (Hak 0), restarts time and throws the character up faster than 40.
        var prefs = Saved(("Elmas", 30));
        Play(prefs, Fallen);
        Assert.True(Find("Try_Now_Screen").activeInHierarchy);
        Assert.Equal(0, Time.timeScale);

        Play(prefs, Fallen, "click Elmas");
        Assert.Equal(5, PlayerPrefs.GetInt("Elmas"));
        Assert.False(Find("Try_Now_Screen").activeInHierarchy);
        Assert.Equal("Hak\n0", Get<TextMesh>("Elmas_Hak_Text").text);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Get<Rigidbody2D>("Karakter").velocity.y > 40);

        // 290 frames let the Try Now countdown run out into Game Over; after Retry the second run
        // falls 120 frames after its bounce and then waits the same 290, hence 120 + 290 = 410, so
        // two Game Overs each show one interstitial.
        var output = Play(Saved(), Fallen, "frames 290", "click Retry", "frames 150", "touch Karakter Zemin_Grass_Sabit", "frames 410");
        Assert.True(Find("Game_Over").activeInHierarchy);
        Assert.Equal(2, output.Split("Interstitial ad shown").Length - 1);
        Assert.Contains("Sound: Sesler/1/Game Over/", output);
        Assert.False(Find("Doga_Sesi").activeSelf);

        // Gec ends Try Now at once; Retry then starts a new run with the character back near y =
        // -0.51 and Doga_Sesi on again.
        Play(Saved(), Fallen, "click Gec", "click Retry");
        Assert.False(Find("Game_Over").activeInHierarchy);
        Assert.True(Find("Doga_Sesi").activeSelf);
        Assert.InRange(Find("Karakter").transform.position.y, -0.52f, -0.5f);

        // Leaving Game Over for the main menu hides Oyun_Ekrani as a whole.
        Play(Saved(), Fallen, "click Gec", "click Game_Over_Main_Menu");
        Assert.True(Find("Ana_Menu").activeInHierarchy);
        Assert.False(Find("Oyun_Ekrani").activeSelf);
    }

    [Fact]
    public void SkillsAreBoughtUsedAndUpgradedWithDiamonds()
    {
        // The two cooldown labels read 50 and 300; the first click buys 2x for 50, the upgrade
        // costs 100 (1000 - 150 = 850), and the second click uses it, so the bounce on Zemin_1
        // leaves 17.25 with the AC animator bool set.
        var prefs = Saved(("Kafa_1_Level", 10), ("Elmas", 1000));
        var output = Play(prefs, Run, "show 2x_Skill/CoolDown", "show Roket_Skill/CoolDown", "click 2x_Skill", "click 2x_Upgrade", "click 2x_Skill",
            "touch Karakter Zemin_Grass_Sabit", "frames 50", "touch Karakter Zemin_1");
        Assert.Contains("CoolDown: active, position (0, -0.35, -1.12), text \"50\"", output);
        Assert.Contains("text \"300\"", output);
        Assert.Equal(850, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(1, PlayerPrefs.GetInt("2_2x_Skill_SatınAl_1"));
        Assert.Equal("2", Get<TextMesh>("2x_Skill/Seviye").text);
        Assert.Equal(17.25f, Get<Rigidbody2D>("Karakter").velocity.y);
        Assert.True(Get<Animator>("Karakter").GetBool("AC"));

        // Same file, so 850 diamonds: the first click buys the rocket skill for 300 (550 left)
        // without using it, as Kullanılan_Uçma is still 0; one frame later the second click fires
        // it with a sound, the Circle marker and a lift to 17.5–18.
        output = Play(prefs, Run, "click Roket_Skill", "pref Kullanılan_Uçma", "frames 1", "click Roket_Skill");
        Assert.Equal(550, PlayerPrefs.GetInt("Elmas"));
        Assert.Contains("Kullanılan_Uçma = 0", output);
        Assert.Contains("Sound: Sesler/Skill_Sesleri/1", output);
        Assert.InRange(Get<Rigidbody2D>("Karakter").velocity.y, 17.5f, 18f);
        Assert.True(Find("Roket_Skill/Circle").activeSelf);
    }

    [Fact]
    public void TheHeadsShopShowsSlotsPreviewsHeadsAndBuysOrSelectsThem()
    {
        // Clicking a slot only previews the head: owned heads use the Alinmis sprite, unowned ones
        // use Alinmamis and hide the level bar, while the preview shows the head as if owned.
        var prefs = Saved(("Elmas", 450));
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_3");
        Assert.EndsWith("Alinmis/1", Get<SpriteRenderer>("Kafa_1").sprite.path);
        Assert.EndsWith("Alinmamis/3", Get<SpriteRenderer>("Kafa_3").sprite.path);
        Assert.Equal("1", Get<TextMesh>("Kafa_1/Kafa_Level_Text").text);
        Assert.False(Find("Kafa_3/Kafa_Level_Bar").activeSelf);
        Assert.Equal("Player\nThree\n@playerthree", Get<TextMesh>("Kafa_Isim").text);
        Assert.EndsWith("Alinmis/3", Get<SpriteRenderer>("Kafa_Onizleme").sprite.path);

        // The buy button of an unowned head charges 400 here (450 → 50) and selects it; its label
        // turns SECILI and the other owned head offers KULLAN.
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_Satin_Alma_3", "frames 1");
        Assert.Equal(50, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(3, PlayerPrefs.GetInt("Kullanılan_Kafa"));
        Assert.Equal("SECILI", Get<TextMesh>("Kafa_Satin_Alma_3/Buton/Yazi").text);
        Assert.Equal("KULLAN", Get<TextMesh>("Kafa_Satin_Alma_1/Buton/Yazi").text);

        // Head 1 is selected again, and the 50 left cannot pay for head 4, so it stays unowned and
        // the short-balance popup opens.
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_Satin_Alma_1", "click Kafa_Satin_Alma_4");
        Assert.Equal(1, PlayerPrefs.GetInt("Kullanılan_Kafa"));
        Assert.Equal(0, PlayerPrefs.GetInt("Kafa_4"));
        Assert.True(Find("Elmas_Yetersiz").activeSelf);
    }

    [Fact]
    public void TheRocketsShopShowsInfoBuysOrSelectsAndScrolls()
    {
        var prefs = Saved(("Elmas", 400));
        // Clicking Rokt_3 opens its info panel, whose button buys it for 300 (400 → 100) and makes
        // it the rocket in use; dragging the list by 2 leaves Roketler at 2.1.
        Play(prefs, Menu, "click Roket", "click Rokt_3", "click Rokt_Satin_Al_Buton", "drag Roket_Scrool 2");
        Assert.True(Find("Roket_Bilgi").activeSelf);
        Assert.Equal("ADI: APOLLO 11\nGUCU: 15", Get<TextMesh>("Roket_Isim").text);
        Assert.Equal(Get<TextMesh>("Roket_Isim").text, Get<TextMesh>("Roket_Isim_Golge").text);
        Assert.Equal(100, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(3, PlayerPrefs.GetInt("Kullanılan_Rokt"));
        Assert.EndsWith("Alinmis/3", Get<SpriteRenderer>("Rokt_3").sprite.path);
        Assert.Equal(2.1f, Find("Roketler").transform.localPosition.y, 3);

        Play(prefs, Menu, "click Roket", "click Rokt_Satin_Alma_1");
        Assert.Equal(1, PlayerPrefs.GetInt("Kullanılan_Rokt"));
    }

    [Fact]
    public void TheOutfitShopBrowsesBuysAndDressesThePreviewsAndTheRunsCharacter()
    {
        var prefs = Saved(("Elmas", 200));
        // R_Button steps to the next outfit piece; the printed lines show its sprite, the
        // preview's upper sprite and a price of 150, which leaves 50 of 200 once bought.
        var output = Play(prefs, Menu, "click Market", "click R_Button", "show Secilen", "show Market_Karakter/Upper", "show Kiyafet_Satin_Al/Buton/Yazi",
            "click Kiyafet_Satin_Al", "frames 1");
        Assert.Contains("sprite Giysiler/1/2/2", output);
        Assert.Contains("sprite Karakter_Core_Sprite/Karakter_Upper_Market/2/2/9", output);
        Assert.Contains("text \"150\\nElmas\"", output);
        Assert.Equal(50, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(2, PlayerPrefs.GetInt("1_Kullanılan_Kıyafet"));
        Assert.Equal("SECILI", Get<TextMesh>("Kiyafet_Satin_Al/Buton/Yazi").text);

        // The short piece reached after Item_Short costs more than the 50 left, so the popup opens
        // and it stays unowned; the menu character keeps the bought upper sprite, and the run's
        // sprite frames come from the same set.
        Play(prefs, Menu, "click Market", "click Item_Short", "click R_Button", "click Kiyafet_Satin_Al", "click Market_Ekrani/Back", "click Play_Button");
        Assert.Equal("Karakter_Core_Sprite/Karakter_Upper_Market/2/2/9", Get<SpriteRenderer>("Menu_Karakter/Upper").sprite.path);
        Assert.Equal("Karakter_Core_Sprite/Karakter_Upper_Market/2/2/1", Get<SpriteRenderer>("Sprite_Dizileri/Upper_0").sprite.path);
        Assert.True(Find("Elmas_Yetersiz").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("1_Short_2"));
    }

    [Fact]
    public void DiamondPacksAskTheStoreWhichAnswersUnpaidAndRestoringAnswersForThisPlatform()
    {
        // Button_1 and Button_5 reach the store, which declines both; after offline, Button_2
        // never reaches it, so elmas_250 is not printed; nothing is granted and restore reports
        // this platform as unsupported.
        var output = Play(NewPrefs(), Menu, "click Elmas_Market_Button", "click Button_1", "click Button_5", "offline", "click Button_2",
            "send Purchaser RestorePurchases");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'elmas_100', PurchaseFailureReason: PaymentDeclined", output);
        Assert.Contains("Product: 'open_all'", output);
        Assert.DoesNotContain("elmas_250", output);
        Assert.Equal(0, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(0, PlayerPrefs.GetInt("Kafa_2"));
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", output);
    }

    [Fact]
    public void WatchToEarnGivesFifteenDiamondsForEachOfTheDaysThreeRights()
    {
        // Each click on Button_6 spends one right: the label reads 3, then 2, then Hak Bitti after
        // the third, and the fourth click gives nothing, so 3 × 15 = 45; offline, the next frame
        // shows Internet Yok and the countdown to the next day starts at 23:59.
        var output = Play(NewPrefs(), Menu, "click Elmas_Market_Button", "show Button_6/Reklam_Text", "click Button_6", "show Button_6/Reklam_Text",
            "click Button_6", "click Button_6", "show Button_6/Reklam_Text", "click Button_6", "offline", "show Button_6/Reklam_Text", "frames 1");
        Assert.Contains("text \"Izle Kazan\\nHak:3\"", output);
        Assert.Contains("text \"Izle Kazan\\nHak:2\"", output);
        Assert.Contains("text \"Hak Bitti\"", output);
        Assert.Equal(45, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(0, PlayerPrefs.GetInt("Gunluk_Hak"));
        Assert.Equal("Internet\nYok", Get<TextMesh>("Button_6/Reklam_Text").text);
        Assert.StartsWith("23:59:", Get<Text>("Reward_Cont").text);
    }

    [Fact]
    public void TheAboutPanelScrollsWithThePointerBetweenZeroAnd10_65()
    {
        // Each launch starts at 0: a drag of 2 moves the panel to 2, a drag of 20 stops at the top
        // limit 10.65, and 3 then -30 stops at the bottom limit 0.
        Play(NewPrefs(), Menu, "click Hakkında", "drag Hakkinda_Scrool 2");
        Assert.Equal(2f, Find("Hakkinda_Panel").transform.localPosition.y, 3);
        Play(NewPrefs(), Menu, "click Hakkında", "drag Hakkinda_Scrool 20");
        Assert.Equal(10.65f, Find("Hakkinda_Panel").transform.localPosition.y, 3);
        Play(NewPrefs(), Menu, "click Hakkında", "drag Hakkinda_Scrool 3", "drag Hakkinda_Scrool -30");
        Assert.Equal(0f, Find("Hakkinda_Panel").transform.localPosition.y, 3);
    }

    [Fact]
    public void TheBalanceShowsEverywhereAndInfoAndExitButtonsOpenAndClosePopups()
    {
        var prefs = Saved(("Elmas", 42));
        // With 42 diamonds, clicking head 5 opens its info popup, and the balance label of each
        // screen reads the same 42.
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_5");
        Assert.Equal("42", Get<TextMesh>("Kafalar_Ekrani/Elmas_Text").text);
        Assert.True(Find("Kafa_Bilgi").activeSelf);
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_5", "click Kafa_Bilgi/Exit_Button", "click Kafalar_Ekrani/Back", "click Elmas_Market_Button");
        Assert.Equal("42", Get<TextMesh>("Ana_Menu/Elmas_Text").text);
        Assert.False(Find("Kafa_Bilgi").activeSelf);
        Assert.True(Find("Elmas_Market").activeSelf);
        // From the menu the diamond market opens at (0.26, 0, 4); during a run the rule tests find
        // it at the camera's height.
        Assert.True(Find("Elmas_Market").transform.position == new Vector3(0.26f, 0, 4));
        var output = Play(prefs, Menu, "click Elmas_Market_Button", "click Elmas_Market/Exit_Button");
        Assert.False(Find("Elmas_Market").activeSelf);
        Assert.DoesNotContain("Error:", output);
    }
}
