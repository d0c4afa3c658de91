// The engine's part and no more: builds the objects that each scene holds, loads the scene that
// the game's own buttons ask for, and runs frames while a scripted player clicks and swipes.
// Every result printed is computed by the game's scripts.
using System;
using System.Linq;
using EaseTools;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Named after its tag; trigger decides whether contacts with the box arrive as
    /// OnTriggerEnter2D or as OnCollisionEnter2D.
    /// </summary>
    static GameObject Box(string tag, float x, float y, bool trigger = false)
    {
        GameObject obj = new GameObject(tag) { tag = tag };
        obj.transform.position = new Vector3(x, y, 0);
        obj.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return obj;
    }

    /// <summary>
    /// Eases between outPosition (20, 0, 0) and inPosition, which is left at the origin, so a panel
    /// built at x = 20 starts out and one built at x = 0 starts in.
    /// </summary>
    static EaseUI Panel(string tag, float x)
    {
        EaseUI panel = Box(tag, x, 0).AddComponent<EaseUI>();
        panel.outPosition = new Vector3(20, 0, 0);
        return panel;
    }

    /// <summary>
    /// Frames of 0.02 s of real time: 1.5 s gives 75 frames and 0.1 s gives 5. They run even when
    /// the time scale is 0.
    /// </summary>
    static void Run(float seconds)
    {
        Engine.Step(0.02f, (int)Math.Round(seconds / 0.02f));
    }

    static string Shown(params GameObject[] objects)
    {
        return string.Join(" ", objects.Select(o => o.name + (o.activeSelf ? " shown" : " hidden")));
    }

    static void MainMenu()
    {
        new GameObject("settings") { tag = "setting" };
        UIManager2 menu = new GameObject("menu").AddComponent<UIManager2>();
        menu.audioSource = menu.gameObject.AddComponent<AudioSource>();
        menu.mysoundobject = new GameObject("music");
        menu.soundtext = new GameObject("sound").AddComponent<Text>();
        menu.musictext = new GameObject("music").AddComponent<Text>();
        (menu.player, menu.zombi, menu.name) = (Panel("player", 20), Panel("zombi", 20), Panel("name", 20));
        // Must match the "worlds" name that Main's loop checks before it builds the world pages.
        menu.fristsence = "worlds";
        // Longer than EaseUI's default 0.3 s, so panel moves begun at start have finished before
        // the print.
        Run(0.5f);
        Console.WriteLine($"main menu: sound {menu.soundtext.text}, music {menu.musictext.text}, title panel at {menu.name.transform.position}");
        menu.mysoundonoff();
        menu.mymusiconoff();
        Run(0.1f);
        Console.WriteLine($"sound and music clicked: sound {menu.soundtext.text}, music {menu.musictext.text}, audio paused {AudioListener.pause}");
        menu.mysoundonoff();
        menu.mymusiconoff();
        Run(0.1f);
        Console.WriteLine($"clicked again: sound {menu.soundtext.text}, music {menu.musictext.text}");
        // The load this asks for is carried out by frames run later. A frame that ends with a load
        // pending removes every object in the scene, so each scene is built fresh.
        menu.fristpage();
    }

    static void WorldPages()
    {
        UIManager pages = Box("pages", 0, 0, trigger: true).AddComponent<UIManager>();
        pages.audioSource = pages.gameObject.AddComponent<AudioSource>();
        (pages.mysoundobject, pages.f1, pages.f2, pages.pausebutton) = (new GameObject("music"), new GameObject("back"), new GameObject("forward"), new GameObject("pause"));
        new GameObject("o1") { tag = "o11" };
        new GameObject("o2") { tag = "o22" };
        (pages.lm11, pages.lm22, pages.lm33, pages.lm44, pages.lm55) = (Panel("lm1", 0), Panel("lm2", 20), Panel("lm3", 20), Panel("lm4", 20), Panel("lm5", 20));
        (pages.fristpage, pages.level1) = ("menu", "level1");
        totalstarcounter stars = new GameObject("stars").AddComponent<totalstarcounter>();
        stars.starcounter = new GameObject("star label").AddComponent<Text>();
        (stars.w2, stars.w3, stars.w4, stars.w5) = (new GameObject("w2"), new GameObject("w3"), new GameObject("w4"), new GameObject("w5"));
        Run(0.1f);
        Console.WriteLine($"world pages: page {pages.counter1} ({Shown(pages.f1, pages.f2)}), stars {stars.starcounter.text}, locks {Shown(stars.w2, stars.w3, stars.w4, stars.w5)}");
        pages.forward();
        Run(0.6f);
        Console.WriteLine($"forward clicked: page {pages.counter1} saved as {PlayerPrefs.GetInt("counter1")} ({Shown(pages.f1, pages.f2)})");
        pages.backword();
        Run(0.6f);
        Console.WriteLine($"back clicked: page {pages.counter1}");
        // Main builds the level only for a scene named "level1", which is the name pages.level1 is
        // given above.
        pages.mylevel1();
    }

    static void Level()
    {
        new GameObject("lives").AddComponent<addlive>();
        new GameObject("pause") { tag = "onpause" };
        new GameObject("son") { tag = "son" };
        new GameObject("soff") { tag = "soff" };
        UIManager1 ui = new GameObject("level ui").AddComponent<UIManager1>();
        ui.pausemenu = Panel("pause menu", 20);
        (ui.fristpage, ui.samelevel) = ("menu", "level1");

        // Out of the scene, the prefab gets no messages or contacts. Chain copies it for each
        // link, and its collider's x size of 1 is each link's width.
        GameObject link = Engine.Prefab(new GameObject("link"));
        link.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.2f);
        // Start lays links over the 6 units from the anchor at the origin to the ball at (6, 0): 6
        // links of width 1, centred at x = 0.5 … 5.5.
        Chain chain = new GameObject("chain").AddComponent<Chain>();
        chain.A = new GameObject("anchor").AddComponent<Rigidbody2D>();
        chain.B = Box("ball", 6, 0).AddComponent<Rigidbody2D>();
        chain.prefabs = new[] { link };
        new GameObject("camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject cutter = new GameObject("cutter");
        cutter.AddComponent<LineRenderer>();
        cutter.AddComponent<CutMouse>();
        GameObject pad = Box("pad", 6, -3);
        pad.AddComponent<Animator>();
        addforceonbomb push = pad.AddComponent<addforceonbomb>();
        push.audioSource = pad.AddComponent<AudioSource>();
        (push.m_Rigidbody2D, push.x, push.y) = (chain.B, 0, 100);
        Run(0.1f);
        Console.WriteLine($"level: lives {PlayerPrefs.GetInt("totallives")}, chain of {chain.links.Count} links from the anchor to the ball");

        // Press, move straight down at the same x, then release, one frame each.
        Input.mousePosition = new Vector3(400 + 60 * 2.4f, 360, 0);
        Input.SetMouseButton(0, true);
        Run(0.02f);
        Input.mousePosition = new Vector3(400 + 60 * 2.4f, 240, 0);
        Run(0.02f);
        Input.SetMouseButton(0, false);
        Run(0.02f);
        // Chain.removeMeFromList drops a destroyed link and disables hinge 1 of the link after it,
        // so this index is the length of the piece held at the anchor. Cutting link 3 of 6 leaves
        // 5 links with index 2 disabled, so the pieces are 2 and 3. With no cut the index is -1.
        int cut = chain.links.FindIndex(l => !l.hingleJoint_1.enabled);
        Console.WriteLine($"swipe across link 3: {chain.links.Count} links, in two pieces of {cut} and {chain.links.Count - cut}");

        // Its box overlaps the pad's: the centres are 0.5 apart and the half-heights add to 1.
        // Neither is a trigger, so a physics step sends OnCollisionEnter2D to both.
        Box("bomb", 6, -2.5f);
        Run(0.02f);
        Console.WriteLine($"bomb on the pad: pad pressed {pad.GetComponent<Animator>().GetInteger("pressunpress")}, ball pushed to velocity {chain.B.velocity}");

        ui.pauseit();
        Run(0.6f);
        Console.WriteLine($"pause clicked: time scale {Time.timeScale}, volume {AudioListener.volume}");
        ui.resumit();
        Run(0.1f);
        Console.WriteLine($"resume clicked: time scale {Time.timeScale}, volume {AudioListener.volume}");
        ui.tomainmune();
    }

    static void Main()
    {
        // A saved game in which levels 1 and 2 were played.
        PlayerPrefs.SetInt("level1score", 12);
        PlayerPrefs.SetInt("level2score", 7);
        MainMenu();
        // Each pass runs the scene the previous one asked for. Only "worlds" and "level1" are
        // built, and any other scene is just named.
        for (int scene = 0; scene < 3; scene++)
        {
            // Gives the requested load time to go through before its name is read.
            Run(1.5f);
            Console.WriteLine($"level loaded: {Application.loadedLevelName}");
            if (Application.loadedLevelName == "worlds")
            {
                WorldPages();
            }
            else if (Application.loadedLevelName == "level1")
            {
                Level();
            }
        }
    }
}
