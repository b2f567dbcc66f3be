/*
 * The game's scene, built in code as the scene file would hold it: every object that the scripts
 * find by name, compare by name or tag, or hold in a public field, named, tagged, parented and
 * wired as they expect. No art: sprites are the placeholders that Resources.Load gives.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build makes each object once, and it makes every object before any field that refers to it is
/// set. Find and Descendants let the commands name an object by its name, or by a path where a name
/// repeats.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The parent is set before localPosition, so x and y are relative to the parent, and they are
    /// world coordinates when there is no parent. SetActive runs last. Passing false makes the
    /// object, and any children built under it later, inactive in the hierarchy.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        if (tag != null) g.tag = tag;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// A sprite is loaded only when a path is given. Otherwise the renderer has no sprite, and Show
    /// leaves the sprite out.
    /// </summary>
    static SpriteRenderer Art(GameObject g, string path = null)
    {
        var r = g.AddComponent<SpriteRenderer>();
        if (path != null) r.sprite = Resources.Load<Sprite>(path);
        return r;
    }

    /// <summary>
    /// This overload makes a fresh child at the parent's origin and gives it the renderer.
    /// </summary>
    static SpriteRenderer Art(string name, GameObject parent, string path = null) => Art(Obj(name, parent), path);

    /// <summary>
    /// The default text is empty, which Show prints as text "".
    /// </summary>
    static TextMesh Label(string name, GameObject parent, string text = "")
    {
        var t = Obj(name, parent).AddComponent<TextMesh>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// The BoxCollider2D is w by h and defaults to 1 by 1. This size is what Show reports for most
    /// clickable objects.
    /// </summary>
    static GameObject Clickable(string name, GameObject parent, float w = 1, float h = 1, string tag = null, bool active = true)
    {
        var g = Obj(name, parent, tag: tag, active: active);
        g.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return g;
    }

    /// <summary>
    /// A Panel has both RectTransform and Image. Show prints its fill, and its size comes from the
    /// RectTransform rather than from a collider.
    /// </summary>
    static GameObject Panel(string name, GameObject parent)
    {
        var g = Obj(name, parent);
        g.AddComponent<RectTransform>();
        g.AddComponent<Image>();
        return g;
    }

    static AudioSource Speaker(string name, GameObject parent = null, bool active = true) => Obj(name, parent, active: active).AddComponent<AudioSource>();

    /// <summary>
    /// By default only rotation is frozen. Callers pass other constraints to freeze more.
    /// </summary>
    static Rigidbody2D Body(GameObject g, float gravityScale, RigidbodyConstraints2D constraints = RigidbodyConstraints2D.FreezeRotation)
    {
        var b = g.AddComponent<Rigidbody2D>();
        b.gravityScale = gravityScale;
        b.constraints = constraints;
        return b;
    }

    /// <summary>A buy button: its own button and shadow boxes, and a label found by GetComponentInChildren.</summary>
    static GameObject BuyButton(string name, GameObject parent, string tag, out GameObject button, out GameObject shadow)
    {
        // The tag goes on the outer, clickable object. Every buy button has children with the same
        // names, Buton, Golge and Yazi, so a command has to reach them by path, for example
        // Kafa_Satin_Alma_3/Buton.
        var g = Clickable(name, parent, 1, 1, tag);
        button = Panel("Buton", g);
        shadow = Panel("Golge", g);
        Label("Yazi", button);
        return g;
    }

    /// <summary>
    /// m.Open is set to the first object and m.Close to the second.
    /// </summary>
    static void Menu(Main_Menu_Buttons m, GameObject open, GameObject close) { m.Open = open; m.Close = close; }

    public static void Build()
    {
        // Always there: first-launch seeding, analytics timing, billing and ads.
        var baslangic = Obj("Baslangic");
        // The first-launch, timing and ad scripts share the Baslangic object. Purchaser gets its
        // own object.
        baslangic.AddComponent<Ilk_Defa_Baslama>();
        baslangic.AddComponent<Analitik_Suresi>();
        var purchaser = Obj("Purchaser").AddComponent<Purchaser>();
        var ads = baslangic.AddComponent<AdsSettings>();
        ads.AOlunceGenisID = "olunce_genis";
        ads.AIzleKazanID = "izle_kazan";

        var intro = Obj("Intro").AddComponent<Intro>();
        // The video object and the intro sound both start inactive.
        intro.VideoPlayer = Obj("Video", intro.gameObject, active: false);
        intro.Ses = Speaker("Intro_Ses", intro.gameObject, false).gameObject;

        // The camera starts inactive at z -27. Its 6 by 10 collider spans x -3 to 3 and y -5 to 5
        // around the origin.
        var cam = Obj("Main Camera", tag: "MainCamera", active: false);
        cam.transform.position = new Vector3(0, 0, -27);
        cam.AddComponent<Camera>();
        cam.AddComponent<BoxCollider2D>().size = new Vector2(6, 10);
        intro.Main_Cam = cam;

        // Tabela sits at y 4.75 and starts inactive. The TextMesh is added before Score_Say on the
        // same object.
        var tabela = Obj("Tabela", y: 4.75f, active: false);
        intro.Score_Tabela = tabela;
        var scoreText = Obj("Score_Text", tabela);
        scoreText.AddComponent<TextMesh>();
        var score = scoreText.AddComponent<Score_Say>();

        // Game starts inactive. Objects created active under it are still inactive in the
        // hierarchy, which Show reports as "inactive (parent hidden)" until Game is activated.
        var game = Obj("Game", active: false);
        intro.Game = game;

        // Shared sound sources.
        var sounds = Speaker("Sounds", game);
        var skillSesi = Speaker("Skill_Sesi", game);
        var ziplamaSesi = Speaker("Ziplama_Sesi", game);
        // The three ambience sources start inactive, unlike the other sound sources.
        var doga = Speaker("Doga_Sesi", game, false).gameObject;
        var kis = Speaker("Kis_Sesi", game, false).gameObject;
        var uzay = Speaker("Uzay_Sesi", game, false).gameObject;

        // The character.
        var karakter = Clickable("Karakter", game, 0.6f, 1, "Player");
        karakter.transform.localPosition = new Vector3(0, -0.5f, 0);
        Body(karakter, 2);
        karakter.AddComponent<Animator>();
        Art(karakter);
        var character = karakter.AddComponent<Character>();
        var animasyon = karakter.AddComponent<Animasyon>();
        score.Karakter = karakter;
        // Kafa and Govde start with sprites. Upper, Short and Shoe are renderers without one.
        var kafa = Art("Kafa", karakter, "Karakter_Core_Sprite/Karakter_Kafa/1");
        var govde = Art("Govde", karakter, "Karakter_Core_Sprite/Karakter/2/1");
        var upper = Art("Upper", karakter);
        var shortPart = Art("Short", karakter);
        var shoe = Art("Shoe", karakter);
        // Sensor is a 0.6 by 0.3 box placed 0.8 above the character's centre.
        var sensor = Clickable("Sensor", karakter, 0.6f, 0.3f);
        sensor.transform.localPosition = new Vector3(0, 0.8f, 0);
        sensor.AddComponent<Zıplama_Kontrol>();
        var roketAnim = Obj("Roket_Anim", karakter).AddComponent<Animator>();
        var yildizParticle = Obj("Yildiz_Particle", karakter);
        yildizParticle.AddComponent<ParticleSystem>();
        var diziler = Obj("Sprite_Dizileri", karakter, active: false);
        // Dizi makes count renderers named name_i under the inactive Sprite_Dizileri. For example,
        // Dizi("Govde", 8) gives Govde_0 to Govde_7, so these never clash with the Kafa or Govde
        // parts above.
        SpriteRenderer[] Dizi(string name, int count) =>
            Enumerable.Range(0, count).Select(i => Art(name + "_" + i, diziler)).ToArray();
        animasyon.Kafa_Dizi = Dizi("Kafa", 1);
        animasyon.Gövde_Dizi = Dizi("Govde", 8);
        animasyon.Upper_Dizi = Dizi("Upper", 8);
        animasyon.Short_Dizi = Dizi("Short", 8);
        animasyon.Shoe_Dizi = Dizi("Shoe", 8);
        animasyon.Kafa = kafa; animasyon.Govde = govde; animasyon.Upper = upper; animasyon.Short = shortPart; animasyon.Shoe = shoe;
        animasyon.Karakter_Script = character;

        // The ground, the side walls and the platform pool.
        var zemin = Clickable("Zemin_Grass_Sabit", game, 8, 0.005f, "Yok");
        zemin.transform.localPosition = new Vector3(0, -1, 0);
        Art(zemin, "Cim/Zemin_Sabit");
        Clickable("Yan_Zemin_L", game, 0.2f, 30, "Yan_Zemin").transform.localPosition = new Vector3(-3, 0, 0);
        Clickable("Yan_Zemin_R", game, 0.2f, 30, "Yan_Zemin").transform.localPosition = new Vector3(3, 0, 0);
        // The spawner's collider is 10 by 1, at y -12.
        var spawnObj = Clickable("Zemin_Spawn", game, 10, 1);
        spawnObj.transform.localPosition = new Vector3(0, -12, 0);
        var spawn = spawnObj.AddComponent<Zemin_BG_Spawn>();
        var zeminler = Obj("Zeminler", game);
        var platforms = new List<Zemin_Animasyon>();
        // Zemin_1 to Zemin_21 are 1-wide, thin platforms tagged Zemin. Each has its Y position
        // frozen and points back to the spawner. They are kept in a list so the pause button can
        // be set on them further down, once it exists.
        for (int i = 1; i <= 21; i++)
        {
            var z = Clickable("Zemin_" + i, zeminler, 1, 0.005f, "Zemin");
            Body(z, 1, RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation);
            Art(z);
            var anim = z.AddComponent<Zemin_Animasyon>();
            anim.Zemin_Spawn_Script = spawn;
            platforms.Add(anim);
        }

        // Pools and effects that the spawner places.
        spawn.Zeminler = zeminler;
        spawn.BG = Obj("BG", game);
        // The three background tiles are 8 by 12.47 and tagged BG.
        for (int i = 1; i <= 3; i++) Art(Clickable("BG_" + i, spawn.BG, 8, 12.47f, "BG"));
        spawn.Gecis_Bg = Obj("Gecis_BG", game);
        spawn.BG_Olustur = Obj("Bulutlar", game);
        for (int i = 1; i <= 5; i++) Art(Clickable("Bulut_" + i, spawn.BG_Olustur, 2, 1, "BG_Bulut"));
        spawn.Elmaslar = Obj("Elmaslar", game);
        // Art returns the renderer, whose transform is the object's own. Diamonds and rockets
        // start at world x 5, which is outside the camera collider's x range of -3 to 3.
        for (int i = 1; i <= 5; i++) Art(Clickable("Elmas_" + i, spawn.Elmaslar, 0.5f, 0.5f, "Elmas"), "Elmas").transform.position = new Vector3(5, 0, 0);
        spawn.Roketler = Obj("Roket_Havuzu", game);
        for (int i = 1; i <= 3; i++) Art(Clickable("Roket_" + i, spawn.Roketler, 0.5f, 0.5f, "Roket"), "Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/1").transform.position = new Vector3(5, 0, 0);
        spawn.Yıldızlar = Obj("Yildizlar", game);
        for (int i = 1; i <= 3; i++) Art(Obj("Yildiz_" + i, spawn.Yıldızlar), "BG_Random/Yildiz").transform.position = new Vector3(5, 0, 0);
        spawn.Ast = Art("Ast", game, "BG_Random/Astronot").gameObject;
        // Ast is placed further off still, at x 5 and y -30.
        spawn.Ast.transform.position = new Vector3(5, -30, 0);
        spawn.Rüzgar = Clickable("Ruzgar", game, 6, 1);
        spawn.Kuş = Clickable("Kuş", game, 1, 1);
        spawn.Yıldız_Kayma = Clickable("Yıldız", game, 1, 1);
        spawn.Doğa_Sesi = doga; spawn.Kış_Sesi = kis; spawn.Uzay_Sesi = uzay;
        spawn.Sounds = sounds.gameObject;

        // Wind, bird and star effects above the character.
        var animAcObj = Clickable("Anim_Ac", game, 6, 1);
        var animAc = animAcObj.AddComponent<Anim_Ac>();
        animAc.Character = karakter;
        // The visual object is active and carries the Animator. The particle object starts
        // inactive. Its out parameters write straight into the fields of animAc.
        Animator Effect(string name, out GameObject visual, out GameObject particle)
        {
            visual = Obj(name + "_Efekt", animAcObj);
            particle = Obj(name + "_Parcacik", animAcObj, active: false);
            return visual.AddComponent<Animator>();
        }
        animAc.Rüzgar = Effect("Ruzgar", out animAc.Rüzgar_G, out animAc.Rüzgar_P);
        animAc.Kuş = Effect("Kus", out animAc.Kuş_G, out animAc.Kuş_P);
        animAc.Yıldız = Effect("Yildiz", out animAc.Yıldız_G, out animAc.Yıldız_P);
        animAc.Rüzgar_Ses = Speaker("Ruzgar_Ses", game);
        animAc.Kuş_Ses = Speaker("Kus_Ses", game);

        // The level bar, shown in the menu and filled on Game Over.
        var levelBar = Obj("Level_Bar", game, 0, 0);
        var level = levelBar.AddComponent<Level_Goster>();
        level.Fill_Bar = Panel("Level_Fill", levelBar).GetComponent<Image>();
        level.Level_TextMesh = Label("Level_Text", levelBar);
        level.Kafa = Art("Level_Kafa", levelBar).gameObject;
        level.Hangi_Kafa = kafa.gameObject;
        level.Char_Script = character;

        // Popups over every screen.
        var elmasMarket = Obj("Elmas_Market", game, active: false);
        var elmasYetersiz = Obj("Elmas_Yetersiz", game, active: false);

        // The in-game screen: countdown, pause, skills, Try Now, Game Over, level-up.
        var hud = Obj("Oyun_Ekrani", game, active: false);
        var pausePlay = Obj("Pause_Play_Screen", hud);
        var sayac = Obj("Sayac", pausePlay);
        // The countdown text is scaled to 0.7 in x and y.
        sayac.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        sayac.AddComponent<TextMesh>();
        var startSayac = sayac.AddComponent<Start_Sayac>();
        // There are two Pause_Start instances: the HUD button, and a 6 by 10 Screen_Button inside
        // Pause_Menu that matches the camera's collider. The loop further down gives both of them
        // identical references.
        var pauseButton = Clickable("Pause_Start_Button", hud);
        var pauseStart = pauseButton.AddComponent<Pause_Start>();
        var pauseMenu = Obj("Pause_Menu", hud, active: false);
        var screenButton = Clickable("Screen_Button", pauseMenu, 6, 10);
        var screenPause = screenButton.AddComponent<Pause_Start>();
        spawn.Pause_Text = Label("Pause_Text", pauseMenu, "PAUSE");
        spawn.Pause_Text_2 = Label("Pause_Text_2", pauseMenu, "Devam etmek icin dokun");
        // Skiller starts inactive. The countdown script holds it together with the pause button.
        var skiller = Obj("Skiller", hud, active: false);
        startSayac.Pause_Button = pauseButton;
        startSayac.Skiller = skiller;
        var levelUp = Obj("Level_Up_Screen", hud, active: false);
        var levelUpText = Label("Level_Up_Text", levelUp, "LEVEL UP").gameObject;
        var levelUpParticle = Obj("Level_Up_Particle", levelUp);
        levelUpParticle.AddComponent<ParticleSystem>();
        var elmasScore = Obj("Elmas_Score", hud);
        elmasScore.AddComponent<TextMesh>();
        elmasScore.AddComponent<Elmas_Text_Goster>();
        animasyon.Sensor_Kac = Label("Sensor_Kac", hud);
        var donme = Label("Donme_Text", hud).gameObject;
        donme.AddComponent<donme_control>();
        var tryNow = Obj("Try_Now_Screen", hud, active: false);
        foreach (var p in new[] { pauseStart, screenPause })
        {
            p.Try_Now_Screen = tryNow; p.Sabit_Zemin = zemin; p.Pause_Menu = pauseMenu; p.Elmas_Market = elmasMarket; p.Ses_Source = sounds;
        }
        foreach (var z in platforms) z.Pause_Button = pauseButton;

        // Skills, each with its upgrade button, which shows the price.
        void Skill(string name, string upgradeName)
        {
            var upgrade = Clickable(upgradeName, skiller, active: false).AddComponent<Skill_Script>();
            var s = Clickable(name, skiller).AddComponent<Skill_Script>();
            upgrade.Elmas_Marketi = s.Elmas_Marketi = elmasMarket;
            upgrade.Main_Camera = s.Main_Camera = cam;
            s.Char = karakter; s.Skill_Sesi = skillSesi; s.Pause_Script = pauseStart;
            s.Circle = Obj("Circle", s.gameObject, active: false);
            s.Kilit = Obj("Kilit", s.gameObject);
            s.Satın_Al = Obj("Satin_Al_Isareti", s.gameObject, active: false);
            s.Skill_Level_Text_Bg = Obj("Seviye_Bg", s.gameObject, active: false);
            s.Skill_Level_Text = Label("Seviye", s.Skill_Level_Text_Bg);
            s.CoolDown = Label("CoolDown", s.gameObject);
            s.Upgrade = upgrade.gameObject;
            s.Fiyat_Text = upgrade.Fiyat_Text = Label("Fiyat", upgrade.gameObject);
        }
        Skill("2x_Skill", "2x_Upgrade");
        Skill("Roket_Skill", "Roket_Upgrade");

        // Try Now.
        var internetYok = Obj("Internet_Yok", tryNow, active: false);
        var elmasYok = Obj("Elmas_Yok", tryNow, active: false);
        // Both right texts start as Hak\n1, and Show prints them exactly that way.
        var elmasHak = Label("Elmas_Hak_Text", tryNow, "Hak\n1");
        var reklamHak = Label("Reklam_Hak_Text", tryNow, "Hak\n1");
        var loading = Panel("Loading_Bar", tryNow);
        var gameOver = Obj("Game_Over", hud, active: false);
        level.Game_Over = gameOver;
        spawn.Game_Over = gameOver;
        // The three Try_Now scripts are created in the order Gec, Reklam, Elmas. Indexes 0, 1 and
        // 2 refer to them in that order here and in the menu buttons.
        var tries = new[] { "Gec", "Reklam", "Elmas" }.Select(n => Clickable(n, tryNow).AddComponent<Try_Now>()).ToArray();
        foreach (var t in tries)
        {
            // All three get identical wiring, including references to each other's objects.
            t.Char = karakter; t.Game_Over = gameOver; t.Try_Now_Screen = tryNow; t.Gec = tries[0].gameObject; t.Tabela = tabela;
            t.Elmas_Score = elmasScore; t.Pause_Button = pauseButton; t.Reklam_Button = tries[1].gameObject; t.Elmas_Button = tries[2].gameObject;
            t.Kus_Sesi = doga; t.Ruzgar_Sesi = kis; t.Uzay_Sesi = uzay;
            t.Internet_Yok = internetYok; t.Elmas_Yok = elmasYok; t.Pause_Script = pauseStart; t.Char_Script = character;
            t.Elmas_Hak_Text = elmasHak; t.Reklam_Hak_Text = reklamHak; t.Loading_Bar = loading.transform; t.Ses_Source = sounds; t.AdsSettings_Script = ads;
        }
        ads.Reklam_Button = tries[1];

        // Game Over.
        var goChar = Obj("Game_Over_Karakter", gameOver).AddComponent<Char_Game_Over>();
        goChar.Kafa = Art("Kafa", goChar.gameObject); goChar.Gövde_Sp = Art("Govde", goChar.gameObject);
        goChar.Upper = Art("Upper", goChar.gameObject); goChar.Short = Art("Short", goChar.gameObject); goChar.Shoe = Art("Shoe", goChar.gameObject);
        Label("Toplanan_Elmas", gameOver).gameObject.AddComponent<Toplanan_Elmas>();
        var toplananRoket = Label("Toplanan_Roket", gameOver);
        // The label holds the script, and the script holds the label.
        toplananRoket.gameObject.AddComponent<Toplanan_Roket>().Top_Roket_Text = toplananRoket;

        // Character wiring.
        character.Main_Cam = cam; character.Try_Now_Screen = tryNow; character.Try_Now = tryNow; character.Game_Over_Screen = gameOver;
        character.Game_Over = gameOver; character.Pause_Play_Screen = pausePlay; character.Roket_Patlama = Obj("Roket_Patlama", game);
        character.Yıldız_Particle = yildizParticle; character.Skill_Sesi = skillSesi; character.Ziplama_Sesi = ziplamaSesi;
        character.Level_Up_Screen = levelUp; character.Level_Up_Text = levelUpText; character.Level_Up_Particle = levelUpParticle;
        character.Sabit_Zemin = zemin; character.Score_Text = scoreText; character.Sensor = sensor; character.Elmaslar = spawn.Elmaslar;
        character.Pause_Menu = pauseMenu; character.Pause_Button = pauseButton; character.anim = roketAnim; character.Char_Animasyon = animasyon;
        character.Zemin_BG_Script = spawn; character.Try_Now_Script = tries[0]; character.Pause_Script = pauseStart;
        character.Score_Say_Script = score; character.Sounds = sounds.gameObject;
        animasyon.Pause_Play_Screen = pausePlay; animasyon.Zemin_Sabit = zemin;

        // The main menu and its screens.
        var menu = Obj("Ana_Menu", game);
        Label("Elmas_Text", menu).gameObject.AddComponent<Elmas_Text_Goster>();
        Label("Level_Info", menu).gameObject.AddComponent<Level_Info>();
        var menuChar = Obj("Menu_Karakter", menu).AddComponent<Char_Market>();
        menuChar.Kafa = Art("Kafa", menuChar.gameObject).gameObject; menuChar.Gövde = Art("Govde", menuChar.gameObject).gameObject;
        menuChar.Upper = Art("Upper", menuChar.gameObject).gameObject; menuChar.Short = Art("Short", menuChar.gameObject).gameObject;
        menuChar.Shoe = Art("Shoe", menuChar.gameObject).gameObject;
        var marketButton = Clickable("Elmas_Market_Button", menu);
        // The four menu screens start inactive.
        var heads = Obj("Kafalar_Ekrani", game, active: false);
        var rockets = Obj("Roket_Ekrani", game, active: false);
        var outfits = Obj("Market_Ekrani", game, active: false);
        var about = Obj("Hakkinda_Ekrani", game, active: false);
        // The rocket list sits at local y 0.1 under its screen. It is scrolled by Roket_Scrool,
        // and every menu button also holds it.
        var roketList = Obj("Roketler", rockets, 0, 0.1f);
        // The shared fields are set once per button here. Which objects a button opens and closes
        // is set separately, through Menu.
        Main_Menu_Buttons Button(string name, GameObject parent)
        {
            var m = Clickable(name, parent).AddComponent<Main_Menu_Buttons>();
            m.Game_Over_Kapat = gameOver; m.Game_Over_Ac = hud; m.Sabit_Zemin = zemin; m.Roketler = roketList; m.Level_Bar = levelBar;
            m.Tabela = tabela; m.Skiller = skiller; m.Karakter_Script = character; m.Gec = tries[0]; m.Reklam = tries[1]; m.Elmas = tries[2];
            return m;
        }
        // Play opens the HUD and closes the menu.
        Menu(Button("Play_Button", menu), hud, menu);
        var ses = Button("Ses", menu);
        // The sound button refers to itself and starts with the Ana_Menu/Acik sprite.
        ses.Ses_Button = ses.gameObject;
        Art(ses.gameObject, "Ana_Menu/Acik");
        var market = Button("Market", menu);
        Menu(market, outfits, menu);
        Menu(Button("Hakkında", menu), about, menu);
        Menu(Button("Kafalar_Button", menu), heads, menu);
        Menu(Button("Roket", menu), rockets, menu);
        // Each screen gets its own Back and Elmas_Text. Those names then occur several times, so
        // commands use a path such as Kafalar_Ekrani/Back.
        foreach (var screen in new[] { heads, rockets, outfits, about })
        {
            Menu(Button("Back", screen), menu, screen);
            Label("Elmas_Text", screen).gameObject.AddComponent<Elmas_Text_Goster>();
        }
        Menu(Button("Retry", gameOver), hud, gameOver);
        // From Game Over, the main menu button opens the menu and closes the whole HUD.
        Menu(Button("Game_Over_Main_Menu", gameOver), menu, hud);
        var menu2 = Button("Game_Over_Main_Menu2", pauseMenu);
        Menu(menu2, menu, hud);
        // This must come after Button, which had set Game_Over_Kapat to the Game Over screen; here
        // it becomes the pause menu.
        menu2.Game_Over_Kapat = pauseMenu;

        // Exit and info buttons of the popups.
        Market_Exit_Script Exit(string name, GameObject popup, GameObject open = null)
        {
            var e = Clickable(name, popup).AddComponent<Market_Exit_Script>();
            e.Kapat = popup; e.Aç = open;
            return e;
        }
        Exit("Exit_Button", elmasYetersiz);
        Exit("Exit_Button", elmasYok);
        Exit("Exit_Button_Internet", internetYok);
        Exit("Exit_Button", elmasMarket);
        // The market button only has Aç set, to the diamond market. Kapat is left unset.
        marketButton.AddComponent<Market_Exit_Script>().Aç = elmasMarket;

        // The heads shop: slots with their level, a preview with the name, buy buttons.
        var kafaBilgi = Obj("Kafa_Bilgi", heads, active: false);
        Exit("Exit_Button", kafaBilgi);
        var kafaOnizleme = Art("Kafa_Onizleme", kafaBilgi, "Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/1");
        var kafaIsim = Label("Kafa_Isim", kafaBilgi);
        var kafaIsimGolge = Label("Kafa_Isim_Golge", kafaBilgi);
        var kafalar = Obj("Kafalar", heads);
        // There are ten slots, Kafa_1 to Kafa_10. Each slot's sprite index matches its number, so
        // Kafa_3 loads .../Alinmamis/3. Each slot opens Kafa_Bilgi through its own
        // Market_Exit_Script, and its buy button's Kafa_Spr is the slot's own renderer.
        for (int i = 1; i <= 10; i++)
        {
            var slot = Clickable("Kafa_" + i, kafalar, 1, 1, "Kafa_Info");
            var slotArt = Art(slot, "Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmamis/" + i);
            var onIzleme = slot.AddComponent<Kafa_On_Izleme>();
            onIzleme.Kafa = kafaOnizleme.gameObject; onIzleme.Sounds = sounds.gameObject; onIzleme.Isım = kafaIsim; onIzleme.Isım_Golge = kafaIsimGolge;
            onIzleme.Level_Bar = Obj("Kafa_Level_Bar", slot);
            onIzleme.Level_Info_Text = Label("Kafa_Level_Text", onIzleme.Level_Bar);
            slot.AddComponent<Market_Exit_Script>().Aç = kafaBilgi;
            var buy = BuyButton("Kafa_Satin_Alma_" + i, slot, "Kafa_Alma", out var b, out var s).AddComponent<Kafa_Satin_Al>();
            buy.Button = b; buy.Gölge = s; buy.Sounds = sounds.gameObject; buy.Elmas_Yetersiz = elmasYetersiz; buy.Kafa_Spr = slotArt;
        }
        // The buy button in the info popup points at the preview renderer, not at a slot.
        var kafaRk = BuyButton("Kafa_Satin_Al_Buton", kafaBilgi, "Kafa_Alma", out var kb, out var ks).AddComponent<RK_Satin_Al>();
        kafaRk.Button = kb; kafaRk.Gölge = ks; kafaRk.Sounds = sounds.gameObject; kafaRk.Elmas_Yetersiz = elmasYetersiz; kafaRk.Kafa_Spr = kafaOnizleme;

        // The rockets shop: a scrolling list of slots, rocket info with name and power, buy buttons.
        var roketBilgi = Obj("Roket_Bilgi", rockets, active: false);
        Exit("Exit_Button", roketBilgi);
        var roketOnizleme = Art("Roket_Onizleme", roketBilgi, "Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmis/1");
        var roketIsim = Label("Roket_Isim", roketBilgi);
        var roketIsimGolge = Label("Roket_Isim_Golge", roketBilgi);
        // The scroll area is 8 by 17.3 and moves the rocket list.
        var roketScrool = Clickable("Roket_Scrool", rockets, 8, 17.3f).AddComponent<Hakkinda_Scrool>();
        roketScrool.Roket_Screen = roketList;
        // There are twelve rocket slots, Rokt_1 to Rokt_12. Their buy buttons use Kafa_Satin_Al as
        // the heads do, but are tagged Roket_Alma.
        for (int i = 1; i <= 12; i++)
        {
            var slot = Clickable("Rokt_" + i, roketList, 1, 1, "Roketler");
            var slotArt = Art(slot, "Karakter_Core_Sprite/Karakter_Rokt_Market/Alinmamis/" + i);
            var info = slot.AddComponent<Roket_Info_Ac>();
            info.Roket = roketOnizleme.gameObject; info.Isım = roketIsim; info.Isım_Golge = roketIsimGolge; info.Scrool = roketScrool;
            slot.AddComponent<Market_Exit_Script>().Aç = roketBilgi;
            var buy = BuyButton("Rokt_Satin_Alma_" + i, slot, "Roket_Alma", out var b, out var s).AddComponent<Kafa_Satin_Al>();
            buy.Button = b; buy.Gölge = s; buy.Sounds = sounds.gameObject; buy.Elmas_Yetersiz = elmasYetersiz; buy.Kafa_Spr = slotArt;
        }
        var roketRk = BuyButton("Rokt_Satin_Al_Buton", roketBilgi, "Roket_Alma", out var rb, out var rs).AddComponent<RK_Satin_Al>();
        roketRk.Button = rb; roketRk.Gölge = rs; roketRk.Sounds = sounds.gameObject; roketRk.Elmas_Yetersiz = elmasYetersiz; roketRk.Kafa_Spr = roketOnizleme;

        // The outfit shop: pick the piece, browse with L and R, buy or select.
        var marketChar = Obj("Market_Karakter", outfits);
        var itemScreen = marketChar.AddComponent<Char_Item_Screen>();
        var mKafa = Art("Kafa", marketChar); var mGovde = Art("Govde", marketChar);
        var mUpper = Art("Upper", marketChar); var mShort = Art("Short", marketChar); var mShoe = Art("Shoe", marketChar);
        var secilen = Art("Secilen", outfits, "Giysiler/1/2/1");
        var seciliRenk = Obj("Secili_Renk", outfits, 0.97f, 1.26f);
        itemScreen.Kafa = mKafa.gameObject; itemScreen.Upper = mUpper.gameObject; itemScreen.Short = mShort.gameObject; itemScreen.Shoe = mShoe.gameObject;
        itemScreen.Secilen = secilen.gameObject;
        // The Satın_Al buy button has no tag. Its Buton and Golge children are shared by all six
        // Kiyafet_Al scripts below.
        var satinAlButton = BuyButton("Satın_Al", outfits, null, out var ob, out var os);
        var buttonSprite = Art(satinAlButton, "Ana_Menu/Bos_Buton");
        var bos = Art("Bos_Buton", outfits, "Ana_Menu/Bos_Buton");
        var yesil = Art("Yesil_Buton", outfits, "Ana_Menu/Yesil_Buton");
        foreach (var name in new[] { "Item_Upper", "Item_Short", "Item_Shoe", "L_Button", "R_Button", "Satın_Al" })
        {
            // Satın_Al reuses that buy button. The other five are new 1 by 1 clickables.
            var g = name == "Satın_Al" ? satinAlButton : Clickable(name, outfits);
            var k = g.AddComponent<Kiyafet_Al>();
            k.Secilen = secilen.gameObject; k.Secili_Renk = seciliRenk; k.Upper = mUpper.gameObject; k.Short = mShort.gameObject; k.Shoe = mShoe.gameObject;
            k.Elmas_Yetersiz = elmasYetersiz; k.Button_Sprite = buttonSprite; k.Button = ob; k.Gölge = os; k.Bos_Button_Sprite = bos; k.Yesil_Button_Sprite = yesil;
            // Only L_Button and R_Button end in _Button, so only those two get Yon_Button.
            if (name.EndsWith("_Button")) g.AddComponent<Yon_Button>();
            // The Market menu button holds the Kiyafet_Al that sits on Satın_Al.
            if (name == "Satın_Al") market.Kıyafet_Al_Script = k;
        }
        var kiyafetBuy = BuyButton("Kiyafet_Satin_Al", outfits, null, out var kbb, out var kbs).AddComponent<Kiyafet_Satin_Al>();
        kiyafetBuy.Button = kbb; kiyafetBuy.Gölge = kbs; kiyafetBuy.Secili_Renk = seciliRenk; kiyafetBuy.Elmas_Yetersiz = elmasYetersiz;
        // Govde_Sprite is the menu character's body renderer, while This_govde is the shop
        // character's.
        kiyafetBuy.Kıyafet = secilen; kiyafetBuy.Kafa_Sprite = mKafa; kiyafetBuy.Govde_Sprite = menuChar.Gövde.GetComponent<SpriteRenderer>(); kiyafetBuy.This_govde = mGovde;

        // The about screen.
        var panel = Obj("Hakkinda_Panel", about);
        // The about panel is scrolled by the same script type as the rocket list.
        Clickable("Hakkinda_Scrool", about, 8, 17.3f).AddComponent<Hakkinda_Scrool>().Roket_Screen = panel;

        // The diamond market: five packs, watch to earn with its daily rights.
        var daily = elmasMarket.AddComponent<DailyReward>();
        var rewardCont = Obj("Reward_Cont", elmasMarket).AddComponent<Text>();
        rewardCont.text = "CLAIM REWARD";
        daily.Reward_Text = rewardCont;
        // The six market buttons, Button_1 to Button_6, share the purchaser, ads and reward
        // scripts. Only Button_6 gets a Reklam_Text label.
        for (int i = 1; i <= 6; i++)
        {
            var p = Clickable("Button_" + i, elmasMarket).AddComponent<Parali_Market>();
            p.Satın_Al = purchaser; p.AdsSetting_Script = ads; p.Daily_Reward_Script = daily; p.Reward_Cont = rewardCont;
            if (i == 6) p.Reklam_TextMesh = Label("Reklam_Text", p.gameObject);
        }
    }

    /// <summary>An object by name, or by a path such as Kafalar_Ekrani/Back where a name is not unique.</summary>
    public static GameObject Find(string path, out string error)
    {
        var parts = path.Split('/');
        // The first segment of the path is matched against every object, wherever it sits.
        var found = All().Where(g => g.name == parts[0]).ToList();
        foreach (var part in parts.Skip(1))
            found = found.SelectMany(Descendants).Where(g => g.name == part).Distinct().ToList();
        // The error is null only when exactly one object matches. For example, Kafa matches four
        // objects, under Karakter, Game_Over_Karakter, Menu_Karakter and Market_Karakter, so the
        // result is not unique; Menu_Karakter/Kafa matches one.
        error = found.Count == 0 ? "not found: " + path : found.Count > 1 ? "not unique, give a path: " + path : null;
        return found.Count == 1 ? found[0] : null;
    }

    static IEnumerable<GameObject> All() => Resources.FindObjectsOfTypeAll<GameObject>();

    static IEnumerable<GameObject> Descendants(GameObject g)
    {
        // The walk is depth first: each child comes before its own subtree, and then the next
        // child follows.
        foreach (Transform child in g.transform)
        {
            yield return child.gameObject;
            foreach (var d in Descendants(child.gameObject)) yield return d;
        }
    }
}
