// The scenes, built as Unity's inspector would have wired them: each scene's script object with its
// fields, its buttons (a tk2dButton with a BoxCollider, aimed at the script object), the objects that
// carry a component from the start, the children the scripts index and the start positions that
// matter. Everything else the scripts find by name is a blank placeholder made by the engine.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Engine.Press accepts an object only while |x| &lt;= 5.7 and |y| &lt;= 3.2, so anything
    /// placed at x 8 can't be pressed while it stays there.
    /// </summary>
    const float Off = 8f;

    /// <summary>
    /// Each builder runs when its scene loads, after every object not kept by DontDestroyOnLoad is
    /// removed; registering a name twice keeps the later builder. The names must match those loaded
    /// by name elsewhere, such as the loading screen's list and the start scene "splash".
    /// </summary>
    public static void Register()
    {
        Engine.Register("splash", Splash);
        Engine.Register("mainpage", Mainpage);
        // Only the loading script's object: its Start waits one second, then opens the scene that
        // loading.Scene_Number picks.
        Engine.Register("loading", () => Make<loading>("loading"));
        Engine.Register("selection", Selection);
        Engine.Register("mixing", Mixing);
        Engine.Register("dough", Dough);
        Engine.Register("toping", Toping);
        Engine.Register("oven", Oven);
        Engine.Register("dressup", Dressup);
        Engine.Register("truck", () => Button("back", Make<truckscript>("truckobject"), "backbutton"));
        Engine.Register("final", Final);
    }

    static void Splash()
    {
        // AddComponent adds any [RequireComponent] types of BgSoundScript first, then the
        // AudioSource is added after it.
        Make<BgSoundScript>("bg_sound").gameObject.AddComponent<AudioSource>();
        GameObject splash = Make<splashscript>("splash").gameObject;
        Make("logo", parent: splash);
        // Inactive, so neither FindObjectsOfType nor GameObject.Find reaches it: its loading
        // component gets no Awake, Start or Update until the bar or its parent is made active.
        Make<loading>("loadingbar", parent: splash).gameObject.SetActive(false);
    }

    static void Mainpage()
    {
        mainpagescript page = Make<mainpagescript>("mainpage");
        Make("title", parent: page.gameObject);
        Make("loadingbar", parent: page.gameObject).SetActive(false);
        // Starts inactive, so a Find for "close" makes a blank placeholder instead of returning
        // this object.
        page.close = Make("close");
        page.close.SetActive(false);
        page.open = Make("open");
        Button("Play", page, "playbutton");
        Button("rateus", page, "rateus");
        Button("moregames", page, "moregames");
    }

    static void Selection()
    {
        selectionscript selection = Make<selectionscript>("selection");
        Button("weddingpizza", selection, "p_wedding");
        Button("partypizza", selection, "p_party");
        Button("bdaypizza", selection, "p_bday");
    }

    static void Mixing()
    {
        mixingscript mixing = Make<mixingscript>("mixtureobject");
        mixing.wtr = Ingredient("jug");
        mixing.flor = Ingredient("flour");
        mixing.ol = Ingredient("oil");
        mixing.sugr = Ingredient("sugar");
        mixing.slt = Ingredient("salt");
        mixing.yst = Ingredient("ybowl");
        mixing.egg = Ingredient("egg1");
        // Show prints "hidden" when any MeshRenderer on the object is disabled.
        mixing.egg.AddComponent<MeshRenderer>();
        mixing.rolr = Ingredient("machine");
        mixing.wlyr = Make<tk2dSprite>("wlayer").gameObject;
        (mixing.cmp, mixing.endp, mixing.scmp) = Effects();
        Button("next", mixing, "nextbutton", Off);
        Button("back", mixing, "backbutton");
    }

    static void Dough()
    {
        doughscript dough = Make<doughscript>("doughobject");
        Make("title", parent: dough.gameObject);
        Make("loadingbar", parent: dough.gameObject).SetActive(false);
        // At half scale, Show prints "scale 0.50 0.50" for it.
        Make<Drag>("d_flour", -2.41f, -0.69f).transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        dough.rolr = Make<BoxCollider>("roler", Off).gameObject;
        (dough.cmp, dough.endp, dough.scmp) = Effects();
        Button("next", dough, "nextbutton", Off);
        Button("back", dough, "backbutton");
    }

    static void Toping()
    {
        topingscript toping = Make<topingscript>("topingobject");
        toping.ktcp = Make<BoxCollider>("ketchp", Off).gameObject;
        toping.ksplsh = Make<MeshRenderer>("ksplash").gameObject;
        toping.ksplsh.AddComponent<tk2dSpriteAnimator>();
        // The tray carries the pizza on to the oven, the dress-up, the truck and the party.
        toping.p_tray = Make<Drag1>("tray", -0.18f, -2.3f).gameObject;
        toping.p_tray.AddComponent<BgSoundScript>();
        GameObject dough = Make<tk2dSprite>("dough", parent: toping.p_tray).gameObject;
        // Zero scale; Show prints "scale 0.00 0.00" until something changes it.
        Make("klayer", parent: dough).transform.localScale = new Vector3(0f, 0f, 0f);
        // Each grid's buttons sit at local 0 under a slide at x -8, so their world x is -8 and
        // Engine.Press refuses them until the slide moves.
        toping.wdnggrid = Grid("wdnggrid", "sgrid", toping, ("b_cheese", "ch_button"), ("b_veg", "vg_button"), ("b_sfood", "sf_button"));
        toping.prtygrid = Grid("prtygrid", "vgrid", toping, ("b_cheese", "ch_button"), ("b_veg", "vg_button"), ("b_sfchkn", "sfch_button"), ("b_sfchkn1", "chk_button"));
        toping.bdaygrid = Grid("bdaygrid", "bgrid", toping, ("b_chicken", "chk_button"), ("b_cheese", "ch_button"), ("b_veg", "vg_button"));
        // The order cheese, veg, chicken, seafood matches groups and picks below, so item index i
        // refers to the same topping in all three.
        toping.items = new[] { Item("cheese"), Item("veg"), Item("chicken"), Item("seafood") };
        string[] groups = { "g_cheese", "g_vegtble", "g_chicken", "g_sfood" }, picks = { "i_cheese", "i_veg", "i_chicken", "i_sfood" };
        for (int i = 0; i < groups.Length; i++)
        {
            // Each pick button gets itemNumber i and sits under a group at x 8, which puts its
            // world x at 8, off screen.
            Button(picks[i], toping, "i_select", parent: Make(groups[i], Off), item: i);
        }
        Button("b_ketchp", toping, "k_btton");
        (toping.cmp, toping.endp, toping.scmp) = Effects();
        Button("next", toping, "nextbutton", Off);
        Button("back", toping, "backbutton");
    }

    static void Oven()
    {
        ovenscript oven = Make<ovenscript>("ovenobject");
        (oven.cmp, oven.endp, oven.scmp) = Effects();
        Button("next", oven, "nextbutton", Off);
        Button("back", oven, "backbutton");
    }

    static void Dressup()
    {
        dressupscript dressup = Make<dressupscript>("dressupobject");
        (dressup.cmp, dressup.endp, dressup.scmp) = Effects();
        // Button returns the GameObject, so further parts can be added to it in the same line.
        Button("s_b", dressup, "shirtbutton", item: 1).AddComponent<tk2dSprite>();
        Button("c_b", dressup, "capbutton", item: 1).AddComponent<tk2dSprite>();
        Button("p_b", dressup, "pentbutton", item: 1).AddComponent<tk2dSprite>();
        Button("next", dressup, "nextbutton", Off);
        Button("back", dressup, "backbutton");
    }

    static void Final()
    {
        finalscript final = Make<finalscript>("finalobject");
        final.prty = Make("party");
        final.weding = Make("wedding");
        final.bday = Make("birthday");
        final.g1 = Make<ParticleSystem>("g1");
        final.g2 = Make<ParticleSystem>("g2");
        final.g3 = Make<ParticleSystem>("g3");
        final.gg1 = Make<ParticleSystem>("gg1");
        final.gg2 = Make<ParticleSystem>("gg2");
        final.gg3 = Make<ParticleSystem>("gg3");
        final.gg4 = Make<ParticleSystem>("gg4");
        final.scmp = Make<AudioSource>("s_cmp");
        Button("home", final, "homebutton", Off);
    }

    static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before localPosition because the parent setter keeps the world
        // position; that order makes x and y relative to the parent. Reversed, a child made at (0,
        // 0) under a parent at (-8, 0) would end up at local (8, 0).
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    static T Make<T>(string name, float x = 0f, float y = 0f, GameObject parent = null) where T : Component
    {
        // T is added after any types named in its [RequireComponent] attributes.
        return Make(name, x, y, parent).AddComponent<T>();
    }

    static GameObject Button(string name, MonoBehaviour target, string message, float x = 0f, GameObject parent = null, int item = 0)
    {
        // The y is always 0 and x is local to the parent. The BoxCollider is added because
        // Engine.Press needs an enabled one.
        tk2dButton button = Make<tk2dButton>(name, x, 0f, parent);
        button.gameObject.AddComponent<BoxCollider>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        button.itemNumber = item;
        return button.gameObject;
    }

    // The particles and the sound a scene plays when a step is done.
    static (ParticleSystem, ParticleSystem, AudioSource) Effects()
    {
        // Every call makes three new objects with the same names; since a scene load removes the
        // previous scene's objects, only one set exists per scene.
        return (Make<ParticleSystem>("cmp"), Make<ParticleSystem>("endp"), Make<AudioSource>("s_cmp"));
    }

    static GameObject Ingredient(string name)
    {
        // At (8, -1.83), off screen, with a BoxCollider so it can be pressed once it is moved on
        // screen.
        return Make<BoxCollider>(name, Off, -1.83f).gameObject;
    }

    // A pizza's topping buttons, in a grid that slides in from x -8.
    static GameObject Grid(string name, string inner, topingscript toping, params (string name, string message)[] buttons)
    {
        GameObject grid = Make(name);
        // The slide is the grid's child, so moving the slide carries all the buttons with it while
        // the outer grid stays at the origin.
        GameObject slide = Make(inner, -8f, -0.75f, grid);
        foreach ((string button, string message) in buttons)
        {
            Button(button, toping, message, parent: slide);
        }
        return grid;
    }

    // A topping's prefab, kept off screen.
    static GameObject Item(string name)
    {
        // Only a tk2dSprite at x 8, with no BoxCollider, so Engine.Press never accepts it.
        return Make<tk2dSprite>(name, Off).gameObject;
    }
}
