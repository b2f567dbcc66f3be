/*
 * The rules that the game rests on: level thresholds, prices and short balances, platform stages,
 * revive rights, daily rights, the high score and what a paid purchase grants.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Launch;

/// <summary>
/// Several tests call game components such as Character, Level_Goster, Zemin_BG_Spawn and Purchaser
/// directly, after a launch has built the scene, to reach cases that typed commands reach slowly or
/// not at all.
/// </summary>
public class RuleTests
{
    [Fact]
    public void LevelsNeed250ThenRiseBy250500750And1000InTheCharacterAndTheGameOverBar()
    {
        Play(NewPrefs(), Menu);
        var character = Get<Character>("Karakter");
        // 26249 experience from level 1 lands on level 10 with 5999, one short of the 6000 that
        // level needs; one more point reaches level 11, whose threshold is 7000, 1000 higher.
        character.Exp_Ver(26249);
        Assert.Equal(10, PlayerPrefs.GetInt("Kafa_1_Level"));
        Assert.Equal(5999, PlayerPrefs.GetInt("Kafa_1_Exp"));
        Assert.Equal(6000, PlayerPrefs.GetInt("Gerekli_1_Exp"));
        character.Exp_Ver(1);
        Assert.Equal(11, PlayerPrefs.GetInt("Kafa_1_Level"));
        Assert.Equal(7000, PlayerPrefs.GetInt("Gerekli_1_Exp"));

        // Level_Goster keeps its own count for the Game Over bar: the same 26249 shows 5999 / 6000
        // ≈ 0.9998, then an empty bar at level 11.
        var bar = Get<Level_Goster>("Level_Bar");
        bar.Exp_Ver(26249);
        Assert.Equal("10", Get<TextMesh>("Level_Text").text);
        Assert.Equal(5999 / 6000f, Get<Image>("Level_Fill").fillAmount, 4);
        bar.Exp_Ver(1);
        Assert.Equal("11", Get<TextMesh>("Level_Text").text);
        Assert.Equal(0, Get<Image>("Level_Fill").fillAmount);
    }

    [Fact]
    public void ShopSlotsChargeTheirPricesAndAShortBalanceOpensThePopupInstead()
    {
        // 1200 pays for head 2 at 200, head 5 at 510 and rocket 3 at 400, leaving 90.
        var prefs = Saved(("Elmas", 1200));
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_Satin_Alma_2", "click Kafa_Satin_Alma_5", "click Kafalar_Ekrani/Back",
            "click Roket", "click Rokt_Satin_Alma_3");
        Assert.Equal(1200 - 200 - 510 - 400, PlayerPrefs.GetInt("Elmas"));
        // With these 0 or 1 flags, the bitwise and is 1 only when all three were bought.
        Assert.Equal(1, PlayerPrefs.GetInt("Kafa_2") & PlayerPrefs.GetInt("Kafa_5") & PlayerPrefs.GetInt("Rokt_3"));
        Assert.False(Find("Elmas_Yetersiz").activeSelf);

        // The 90 left is short of rocket 2's price, so it stays unbought and the popup opens.
        Play(prefs, Menu, "click Roket", "click Rokt_Satin_Alma_2");
        Assert.Equal(90, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(0, PlayerPrefs.GetInt("Rokt_2"));
        Assert.True(Find("Elmas_Yetersiz").activeSelf);
    }

    [Fact]
    public void InfoPopupBuyButtonsChargeTheirOwnPricesForTheShownItem()
    {
        // The info popup's buy buttons take the shown item's price: head 8 at 750 and rocket 2 at
        // 150 leave 100, short of rocket 5's 600, which its button label then shows.
        var prefs = Saved(("Elmas", 1000));
        Play(prefs, Menu, "click Kafalar_Button", "click Kafa_8", "show Kafa_Satin_Al_Buton/Buton/Yazi", "click Kafa_Satin_Al_Buton", "click Kafalar_Ekrani/Back",
            "click Roket", "click Rokt_2", "click Rokt_Satin_Al_Buton", "click Rokt_5", "click Rokt_Satin_Al_Buton");
        Assert.Equal(1000 - 750 - 150, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(8, PlayerPrefs.GetInt("Kullanılan_Kafa"));
        Assert.Equal(2, PlayerPrefs.GetInt("Kullanılan_Rokt"));
        Assert.Equal(0, PlayerPrefs.GetInt("Rokt_5"));
        Assert.True(Find("Elmas_Yetersiz").activeSelf);
        Assert.Equal("600\nElmas", Get<TextMesh>("Rokt_Satin_Al_Buton/Buton/Yazi").text);
    }

    [Fact]
    public void OutfitPiecesShowTheirListPricesByKind()
    {
        var output = Play(NewPrefs(), Menu, "click Market", "click R_Button", "show Satın_Al/Buton/Yazi", "click Item_Short", "click R_Button", "click R_Button",
            "show Satın_Al/Buton/Yazi", "click Item_Shoe", "click R_Button", "show Satın_Al/Buton/Yazi", "click L_Button", "show Satın_Al/Buton/Yazi");
        // Only lines printed by show for an object named Yazi are kept, and the text between the
        // first pair of quotes is taken, with newlines printed as backslash-n.
        var labels = Array.ConvertAll(Array.FindAll(output.Split('\n'), l => l.StartsWith("Yazi:")), l => l.Split('"')[1]);
        // In order: the next upper piece costs 300, the second short along costs 1000, the next
        // shoe costs 300, and stepping back to the first shoe shows SECILI because it is the one
        // in use.
        Assert.Equal(new[] { "300\\nElmas", "1000\\nElmas", "300\\nElmas", "SECILI" }, labels);
    }

    [Fact]
    public void SkillsUnlockByLevelCostTheirPricesAndAShortBalanceOpensTheDiamondMarket()
    {
        // At level 4 the 2x skill is still locked: the click takes nothing and the lock shows.
        Play(Saved(("Kafa_1_Level", 4), ("Elmas", 100)), Run, "click 2x_Skill");
        Assert.Equal(100, PlayerPrefs.GetInt("Elmas"));
        Assert.True(Find("2x_Skill/Kilit").activeSelf);

        // At level 13 with 1150: 2x costs 50, then 100, 150 and 200 for three upgrades, after
        // which its upgrade button hides; the rocket skill costs 300, then 100 and 200; that
        // leaves 50, short of the next 300, so the third rocket upgrade opens the diamond market
        // near the camera's height.
        Play(Saved(("Kafa_1_Level", 13), ("Elmas", 1150)), Run, "touch Karakter Zemin_Grass_Sabit", "click 2x_Skill", "click 2x_Upgrade", "click 2x_Upgrade", "click 2x_Upgrade",
            "click Roket_Skill", "click Roket_Upgrade", "click Roket_Upgrade", "click Roket_Upgrade");
        Assert.Equal(1150 - 50 - 100 - 150 - 200 - 300 - 100 - 200, PlayerPrefs.GetInt("Elmas"));
        Assert.Equal(1, PlayerPrefs.GetInt("4_2x_Skill_SatınAl_1"));
        Assert.False(Find("2x_Upgrade").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("3_Roket_Skill_Al_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("4_Roket_Skill_Al_1"));
        Assert.Equal("300", Get<TextMesh>("Roket_Upgrade/Fiyat").text);
        Assert.True(Find("Elmas_Market").activeSelf);
        Assert.InRange(Find("Elmas_Market").transform.position.y - Find("Main Camera").transform.position.y, -0.5f, 0.5f);
    }

    [Fact]
    public void PlatformStagesSetTheSpritesWidthsMotionSoundAndTextColour()
    {
        Play(NewPrefs(), Run, "touch Karakter Zemin_Grass_Sabit");
        var spawn = Get<Zemin_BG_Spawn>("Zemin_Spawn");
        var platform = Find("Zemin_10");
        foreach (var (count, set, widths) in new[] { (600, "Buz", "1.75 2.5"), (800, "Buz", "1.26 1.75 2.5"), (1200, "Ates", "1.26 1.75"), (1600, "Ates", "1.26") })
        {
            // Each pass sets the spawn counter, then a contact with the spawner recycles Zemin_10
            // under count + 1, with that stage's sprite set and one of its listed widths.
            spawn.Zemin_Sayaci = count;
            Engine.Contact(platform, spawn.gameObject, false, 1);
            Assert.Equal("Zemin_" + (count + 1), platform.name);
            Assert.StartsWith(set + "/Zemin_", platform.GetComponent<SpriteRenderer>().sprite.path);
            // Widths are compared as invariant-culture text, so the decimal point is the same on
            // any machine.
            Assert.Contains(platform.GetComponent<BoxCollider2D>().size.x.ToString(CultureInfo.InvariantCulture), widths.Split(' '));
        }
        // After these high counts the pause text is white and Uzay_Sesi is on.
        Assert.Equal(Color.white, Get<TextMesh>("Pause_Text").color);
        Assert.True(Find("Uzay_Sesi").activeSelf);

        // At 2100 a recycled platform moves sideways at speed 2, read after one Engine.Frame;
        // touching Yan_Zemin_L sets its velocity to -2.
        spawn.Zemin_Sayaci = 2100;
        Engine.Contact(platform, spawn.gameObject, false, 1);
        Engine.Frame();
        Assert.Equal(2, Math.Abs(platform.GetComponent<Rigidbody2D>().velocity.x));
        Engine.Contact(platform, Find("Yan_Zemin_L"), true, 1);
        Assert.Equal(-2, platform.GetComponent<Rigidbody2D>().velocity.x);

        // A moving platform placed where none move stops; placed again where all move, it goes on the way it went.
        for (int i = 0; i < 8; i++)
        {
            // The side walls alternate, so across the eight passes the platform is tried moving in
            // both directions.
            Engine.Contact(platform, Find(i % 2 == 0 ? "Yan_Zemin_R" : "Yan_Zemin_L"), true, 1);
            // The speed before the stop is kept so it can be compared with the speed after the
            // platform is placed at 2100 again.
            float moving = platform.GetComponent<Rigidbody2D>().velocity.x;
            spawn.Zemin_Sayaci = 5;
            Engine.Contact(platform, spawn.gameObject, false, 1);
            Assert.Equal(0, platform.GetComponent<Rigidbody2D>().velocity.x);
            spawn.Zemin_Sayaci = 2100;
            Engine.Contact(platform, spawn.gameObject, false, 1);
            Engine.Frame();
            Assert.Equal(moving, platform.GetComponent<Rigidbody2D>().velocity.x);
        }
    }

    [Fact]
    public void PopupsHaltTheTryNowCountdownAndOnceBothRevivesAreSpentAFallEndsTheRunAtOnce()
    {
        // With 10 diamonds, under the 25 a revive costs, the diamond button opens Elmas_Yok;
        // offline, the ad button opens Internet_Yok; the Loading_Bar lines match across 20 frames
        // under each popup, so the countdown is held.
        var output = Play(Saved(("Elmas", 10)), Fallen, "click Elmas", "show Loading_Bar", "frames 20", "show Loading_Bar",
            "click Elmas_Yok/Exit_Button", "offline", "click Reklam", "show Loading_Bar", "frames 20", "show Loading_Bar");
        Assert.True(Find("Internet_Yok").activeSelf);
        var fills = Array.FindAll(output.Split('\n'), l => l.StartsWith("Loading_Bar:"));
        Assert.Equal(fills[0], fills[1]);
        Assert.Equal(fills[2], fills[3]);
        Assert.Equal(10, PlayerPrefs.GetInt("Elmas"));

        // 30 diamonds pay for the first revive and the next fall's countdown gets an ad revive;
        // the fall after that goes straight to Game Over and shows no interstitial.
        output = Play(Saved(("Elmas", 30)), Fallen, "click Elmas", "frames 330", "click Reklam", "show Reklam_Hak_Text", "frames 330");
        Assert.Contains("Reklam_Hak_Text: inactive (parent hidden), position", output);
        Assert.Contains("Olunce_Devam_İzlendi", output);
        Assert.True(Find("Game_Over").activeInHierarchy);
        Assert.DoesNotContain("Interstitial ad shown", output);
        Assert.Equal("Hak\n1", Get<TextMesh>("Elmas_Hak_Text").text);
        Assert.True(Get<Try_Now>("Reklam").Tekrar_Reklam && Get<Try_Now>("Elmas").Tekrar_Elmas);
    }

    [Fact]
    public void TheDailyRightsComeBackADayAfterTheFirstUseAndNotBefore()
    {
        var prefs = Saved(("Gunluk_Hak", 0));
        // Rewrites Reward_Time in the saved file as a round-trip UTC timestamp the given hours
        // back, as if the day's rights were first used then.
        void ClickedHoursAgo(int hours)
        {
            PlayerPrefs.Load(prefs);
            PlayerPrefs.SetString("Reward_Time", DateTime.UtcNow.AddHours(-hours).ToString("o"));
            PlayerPrefs.Save();
        }
        // 23 hours back leaves about one hour, so the counter reads 00:59 and no right returns.
        ClickedHoursAgo(23);
        Play(prefs, Menu, "click Elmas_Market_Button");
        Assert.Equal(0, PlayerPrefs.GetInt("Gunluk_Hak"));
        Assert.StartsWith("00:59:", Get<Text>("Reward_Cont").text);
        Assert.Equal("Hak Bitti", Get<TextMesh>("Button_6/Reklam_Text").text);

        // 25 hours back is more than a day, so the three rights come back when the market opens.
        ClickedHoursAgo(25);
        Play(prefs, Menu, "click Elmas_Market_Button");
        Assert.Equal(3, PlayerPrefs.GetInt("Gunluk_Hak"));
        Assert.Equal("CLAIM REWARD", Get<Text>("Reward_Cont").text);
        Assert.Equal("Izle Kazan\nHak:3", Get<TextMesh>("Button_6/Reklam_Text").text);
    }

    [Fact]
    public void TheHighScoreRisesOnlyWhenARunBeatsIt()
    {
        // One bounce and 40 frames score 2, under the seeded 50, so the high score stays; against
        // a seeded 1 it becomes 2.
        Play(Saved(("HighScore", 50)), Run, "touch Karakter Zemin_Grass_Sabit", "frames 40");
        Assert.Equal(2, PlayerPrefs.GetInt("Score"));
        Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
        Play(Saved(("HighScore", 1)), Run, "touch Karakter Zemin_Grass_Sabit", "frames 40");
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void APaidPurchaseGrantsItsDiamondsOrOpensEveryHead()
    {
        // UnityPurchasing here declines every purchase, so a paid one is simulated by calling
        // ProcessPurchase directly with a product built from its id.
        Play(NewPrefs(), Menu);
        var purchaser = Get<Purchaser>("Purchaser");
        PurchaseProcessingResult Pay(string id) =>
            purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(id, ProductType.Consumable))));
        Pay("elmas_100");
        Assert.Equal(100, PlayerPrefs.GetInt("Elmas"));
        Pay("elmas_250");
        Pay("elmas_500");
        // 100 + 250 + 500 + 1250 = 2100.
        Pay("elmas_1250");
        Assert.Equal(2100, PlayerPrefs.GetInt("Elmas"));
        // An id the game does not know is still reported Complete and grants nothing.
        Assert.Equal(PurchaseProcessingResult.Complete, Pay("elmas_9999"));
        Assert.Equal(2100, PlayerPrefs.GetInt("Elmas"));
        // open_all marks each of the ten heads, Kafa_1 to Kafa_10, as owned.
        Pay("open_all");
        for (int i = 1; i <= 10; i++) Assert.Equal(1, PlayerPrefs.GetInt("Kafa_" + i));
    }
}
