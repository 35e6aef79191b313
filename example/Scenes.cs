// The host's scene layouts: each scene's named objects, with the components and fields that the
// scripts use, laid out in code as Unity would load them from the scene file. The view is 22.76
// by 12.8 world units around (0, 0); a lower z is nearer.
using UnityEngine;
using CustomCode;

public static class Scenes {
    public static void Build(string name) {
        Debug.Log("== scene " + name);
        switch (name) {
            case "Menu": Menu(); break;
            case "Settings": Settings(); break;
            case "Vybor": Vybor(); break;
            case "Game": Game(); break;
            case "Game1": Game1(); break;
            case "Game2": Game2(); break;
            case "Game5": Game5(); break;
            case "Game6": Game6(); break;
            case "Test": Camera<Test>(); break;
            default: Debug.Log("no scene " + name); break;
        }
    }

    static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null) {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Sprite(string name, float x, float y, float w = 1, float h = 1, float z = 0, GameObject parent = null) {
        GameObject go = Obj(name, x, y, z, parent);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = new Vector3(w, h, 0) } };
        return go;
    }

    /// <summary>A sprite that the pointer can hit.</summary>
    static GameObject Box(string name, float x, float y, float w = 1, float h = 1, float z = 0, GameObject parent = null) {
        GameObject go = Sprite(name, x, y, w, h, z, parent);
        go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    static MButton Button(string name, float x, float y, float z = -1, GameObject parent = null) {
        return Box(name, x, y, 2, 1, z, parent).AddComponent<MButton>();
    }

    static GameObject Hidden(GameObject go) {
        go.renderer.enabled = false;
        return go;
    }

    static GameObject Sound(string name) {
        GameObject go = Obj(name, 0, 0);
        go.AddComponent<AudioSource>();
        go.AddComponent<MSound>();
        return go;
    }

    /// <summary>The camera with the scene's script, and the sounds of every scene.</summary>
    static T Camera<T>() where T : MScene, new() {
        GameObject camera = Obj("Main Camera", 0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 6.4f;
        Sound("UpSnd");
        Sound("DownSnd");
        GameObject music = Obj("Music", 0, 0);
        music.AddComponent<AudioSource>();
        music.AddComponent<MMusic>();
        return camera.AddComponent<T>();
    }

    static GameObject Back() {
        GameObject back = Sprite("Back", 0, 0, 10, 12.8f, 5);
        back.AddComponent<MSprite>();
        return back;
    }

    static GameObject Bar() {
        return Sprite("slider", 0, 5.5f, 8, 0.5f).AddComponent<MSlider>().gameObject;
    }

    /// <summary>The root's collider covers the scene behind the popup.</summary>
    static GameObject Popup(MScene popup, out MLabel label, out MButton menu, out MButton resume, out MButton replay) {
        GameObject root = popup.gameObject;
        root.AddComponent<BoxCollider2D>();
        popup.back = Sprite("back", 0, 0, 10, 8, 0, root);
        label = Sprite("label", 0, 2, 6, 1, -0.5f, root).AddComponent<MLabel>();
        menu = Button("menuBtn", -3, -2, -1, root);
        resume = Button("resumeBtn", 0, -2, -1, root);
        replay = Button("replayBtn", 3, -2, -1, root);
        return Engine.Prefab(root);
    }

    static GameObject Pause() {
        MPause p = Obj("pause", 0, 0, -5).AddComponent<MPause>();
        MLabel label;
        GameObject prefab = Popup(p, out label, out p.menuBtn, out p.resumeBtn, out p.replayBtn);
        p.label = label;
        return prefab;
    }

    static GameObject Finish() {
        MFinish f = Obj("finish", 0, 0, -5).AddComponent<MFinish>();
        return Popup(f, out f.label, out f.menuBtn, out f.resumeBtn, out f.replayBtn);
    }

    static void Menu() {
        Menu menu = Camera<Menu>();
        menu.back = Sprite("Back", 0, 0, 10, 12.8f, 5);
        menu.back.AddComponent<FitSprite>();
        Sprite("Title", 0, 4, 8, 2).AddComponent<MLabel>();
        menu.Logo = Sprite("Logo", 0, 4, 8, 2).AddComponent<MUIComponent>();
        Button("SettingsBtn", -4, -3);
        Button("PlayBtn", 0, -3);
        Button("MoreBtn", 4, -3);
        Sprite("moreGamesLabel", 4, -4, 3, 0.5f).AddComponent<MLabel>();
        Obj("CustomResourcesManager", 0, 0).AddComponent<CustomResourcesManager>();
        menu.moreGames = Engine.Prefab(Box("moreGames", 0, 0, 12, 8, -5));
    }

    static void Settings() {
        Camera<Settings>();
        Button("SoundBtn", -4, 2);
        Button("MusicBtn", -4, 0);
        Button("BackBtn", -9, 5);
        Box("SoundSlider", 2, 2, 6, 0.5f).AddComponent<MSlider>();
        Box("MusicSlider", 2, 0, 6, 0.5f).AddComponent<MSlider>();
    }

    static void Vybor() {
        Vybor vybor = Camera<Vybor>();
        vybor.back = Back();
        Button("MenuBtn", -9, 5);
        Box("girl1", -4, 0, 4, 10, -1).AddComponent<MButton>();
        Box("girl2", 4, 0, 4, 10, -1).AddComponent<MButton>();
        vybor.pause = Pause();
        vybor.finish = Finish();
    }

    /// <summary>Stones into the bowl.</summary>
    static void Game() {
        Game game = Camera<Game>();
        Button("PauseBtn", -9, 5);
        game.nextBtn = Button("NextBtn", 9, -5).gameObject;
        game.miska = Box("miska", 0, 0, 4, 2);
        for (int i = 1; i <= 5; i++) Box("stone" + i, 4 * i - 12, -4, 1, 1, -0.5f).AddComponent<StoneScr>();
        Bar();
        game.waiting = Hidden(Sprite("waiting", 0, 3));
        Sound("BulkSnd").audio.enabled = false;
        game.pause = Pause();
        game.finish = Finish();
    }

    /// <summary>Oil and cream. The bottles are buttons; the layers on the body fade in as they are rubbed.</summary>
    static void Game1() {
        Game1 game = Camera<Game1>();
        Back();
        Button("PauseBtn", -9, 5);
        game.nextBtn = Button("NextBtn", 9, -5).gameObject;
        Button("oil", -8, 2).gameObject.AddComponent<OilScr>();
        Button("cream", -8, -2).collider2D.enabled = false;
        game.girl1 = Sprite("girl1", 0, 0, 4, 10, 1);
        game.girl2 = Sprite("girl2", 0, 0, 4, 10, 1);
        game.arrow1 = Sprite("arrow1", -6, 2);
        game.arrow1.AddComponent<Arrow>();
        game.arrow2 = Sprite("arrow2", -6, -2);
        game.arrow2.AddComponent<Arrow>();
        game.oil = Hidden(Sprite("oilLayer", 0, 0, 4, 10, 0.5f));
        game.oil2 = Hidden(Sprite("oilLayer2", 0, 0, 4, 10, 0.5f));
        game.cream = Hidden(Sprite("creamLayer", 0, 0, 4, 10, 0.5f));
        game.cream2 = Hidden(Sprite("creamLayer2", 0, 0, 4, 10, 0.5f));
        foreach (GameObject layer in new[] { game.oil, game.oil2, game.cream, game.cream2 }) layer.AddComponent<MSprite>();
        GameObject hand = Hidden(Sprite("handSprite", 0, 0));
        hand.AddComponent<Animator>();
        hand.AddComponent<DestroyHandAnimator>();
        GameObject area = Box("Hand", 0, 0, 4, 10, -0.5f);
        area.collider2D.enabled = false;
        Swipe swipe = area.AddComponent<Swipe>();
        swipe.hand = hand;
        swipe.minSwipeDistY = 60;
        swipe.minSwipeDistX = 60;
        Bar();
        game.pause = Pause();
        game.finish = Finish();
    }

    /// <summary>Hand massage: one hand and two arrows a step.</summary>
    static void Game2() {
        Game2 game = Camera<Game2>();
        Button("PauseBtn", -9, 5);
        game.nextBtn = Button("NextBtn", 9, -5).gameObject;
        Box("body", 0, 0, 6, 10).AddComponent<MassageSwipe>();
        for (int step = 1; step <= 4; step++) {
            GameObject hand = Sprite("hand" + step, 0, 0, 2, 2, -0.5f);
            hand.AddComponent<Animator>();
            hand.AddComponent<Hands>();
            for (int k = 1; k <= 2; k++) Sprite("arrow" + step + k, 4 * k - 6, 4).renderer.enabled = step == 1;
        }
        Bar();
        game.pause = Pause();
    }

    /// <summary>Hot stones onto four zones.</summary>
    static void Game5() {
        Game5 game = Camera<Game5>();
        Button("PauseBtn", -9, 5);
        game.nextBtn = Button("NextBtn", 9, -5).gameObject;
        for (int i = 1; i <= 4; i++) Sprite("zone" + i, 4 * i - 10, 1, 1.5f, 1.5f).AddComponent<MSprite>();
        for (int i = 1; i <= 4; i++) Box("stone" + i, 4 * i - 10, -4, 1, 1, -0.5f).AddComponent<StoneLastScr>();
        Obj("StSnd", 0, 0).AddComponent<AudioSource>();
        Bar();
        game.pause = Pause();
    }

    /// <summary>Shower and towel.</summary>
    static void Game6() {
        Game6 game = Camera<Game6>();
        Button("PauseBtn", -9, 5);
        Box("shower1", -8, 2).AddComponent<DragTools>();
        Box("towel", -8, -2).AddComponent<DragTools>();
        Obj("ShSnd", 0, 0).AddComponent<AudioSource>().enabled = false;
        Obj("TowSnd", 0, 0).AddComponent<AudioSource>().enabled = false;
        Hidden(Sprite("water", 0, 0, 4, 8));
        Bar();
        game.pause = Pause();
        game.finish = Finish();
    }
}
