// The host's part for a new player: builds each scene the game loads (the objects, the real scripts on
// them, their public fields set as the scene holds them), runs frames, and sends the trigger messages the
// player's boat and the cement cause, through Splash, MainMenu, level 1 and back to MainMenu.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Each simulated frame lasts 1/30 s, so Run(4) steps about 120 frames; the exact count depends
    /// on where the float sum of steps meets the limit.
    /// </summary>
    const float Frame = 1 / 30f;
    /// <summary>
    /// Name of the scene Build last made; Run compares it with Application.loadedLevelName to
    /// notice that LoadLevel asked for another scene.
    /// </summary>
    static string built;
    /// <summary>
    /// References kept from the latest Build so Main can press buttons and send triggers. Once a
    /// load destroys their objects they stay assigned but test false, so Run's checks skip them.
    /// </summary>
    static LevelSelection menu;
    static MissionUI mission;
    static ButtonScript buttons;
    static GameObject stop, boatHull, shore;
    /// <summary>
    /// Last frame's states of the dialog box and the level-complete panel, so Run prints each
    /// change once instead of on every frame.
    /// </summary>
    static bool dialogShown, completeShown;

    static void Main()
    {
        // LoadLevel only records the name; nothing is built until Run sees it differ from built.
        Application.LoadLevel("Splash");
        // menu is used next, so these four seconds must carry the game from Splash on to MainMenu,
        // whose Build sets it.
        Run(4);
        // The next Run builds whatever scene this asks for; mission is only set if that scene is
        // GamePlay.
        menu.btnSelectLevel(1);
        Run(1);
        mission.btnCloseBriefing();
        // Plays the physics engine's part: the boat's hull, tagged "boat", entering the stop's
        // trigger.
        stop.SendMessage("OnTriggerEnter", boatHull.GetComponent<Collider>());
        // The level-1 test sees the throw-cement button appear 9.625 s after this touch, so 12 s
        // covers it.
        Run(12);
        buttons.spray();
        // The cement touching the shore tagged "terrain"; the level-1 test completes the level 1.5
        // s after this, inside the next 2 s.
        buttons.particles.SendMessage("OnTriggerEnter", shore.GetComponent<Collider>());
        Run(2);
        // The level-complete panel's button.
        Application.LoadLevel("MainMenu");
        // One frame is enough to build MainMenu and print its open levels again.
        Run(Frame);
    }

    // Runs frames; before each, builds the scene that Application.LoadLevel asked for.
    static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Frame)
        {
            // Build runs before Host.Frame so a new scene's scripts get Awake and Start in this
            // same frame.
            bool fresh = Application.loadedLevelName != built;
            if (fresh)
                Build(built = Application.loadedLevelName);
            Host.Frame(Frame);
            // Printed after the frame, so the buttons show as the menu's scripts leave them after
            // Awake and Start; with levels 1 and 2 enabled the line reads "Open levels: 1 2".
            if (fresh && menu)
            {
                string open = "";
                for (int i = 0; i < menu.levels.Length; i++)
                    if (menu.levels[i].enabled) open += " " + (i + 1);
                Console.WriteLine("Open levels:" + open);
            }
            if (fresh && mission)
                Console.WriteLine("Mission: " + mission.txtMission.text);
            if (DialogBox.dialogBox)
            {
                // Prints on the frame the box goes from shown to hidden, once per message, and
                // skips the empty text the box opens with.
                if (dialogShown && !DialogBox.dialogBox.activeSelf && DialogBox.dialogBoxText.text != "")
                    Console.WriteLine("Dialog: " + DialogBox.dialogBoxText.text);
                dialogShown = DialogBox.dialogBox.activeSelf;
            }
            // An Instance left from an unloaded scene is destroyed and reads false, so only a live
            // manager's panel counts.
            bool complete = GameManager.Instance && GameManager.Instance.panelLevelComplete.activeSelf;
            if (complete && !completeShown)
                Console.WriteLine("Level " + Preferences.Instance.Level + " complete");
            completeShown = complete;
        }
    }

    /// <summary>
    /// An object made inactive keeps its scripts from running Awake until it and every parent are
    /// active.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    static void Build(string scene)
    {
        Console.WriteLine("Scene loaded: " + scene);
        if (scene == "Splash")
            Make("Splash").AddComponent<SplashScene>();
        if (scene == "LoadingScene")
            Make("Loading").AddComponent<LoadingScene>();
        if (scene == "GamePlay")
            BuildGamePlay();
        if (scene != "MainMenu")
            return;
        menu = Make("LevelSelection").AddComponent<LevelSelection>();
        menu.promoIcon = Make("Promo", null, false);
        menu.levels = new Button[10];
        for (int i = 0; i < 10; i++)
        {
            menu.levels[i] = Make("Level " + (i + 1)).AddComponent<Button>();
            Make("lock", menu.levels[i].transform).AddComponent<Image>();
        }
    }

    /// <summary>
    /// Builds the GamePlay objects for level 1 and wires them into the scripts' public fields,
    /// keeping the stop, hull, buttons and shore in statics for Main to drive.
    /// </summary>
    static void BuildGamePlay()
    {
        GameManager manager = Make("GameManager").AddComponent<GameManager>();
        manager.panelLevelComplete = Make("LevelComplete", null, false);
        manager.panelGameOver = Make("GameOver", null, false);

        mission = Make("MissionUI").AddComponent<MissionUI>();
        mission.panelMission = Make("MissionPanel", null, false);
        mission.txtMission = Make("MissionText", mission.panelMission.transform).AddComponent<Text>();
        mission.missions = new string[10];
        mission.missions[0] = "Take the boat to its stop, wait for the other boats, then throw cement on the shore.";

        // The box shows at the start and hides itself once its (empty) text is typed.
        DialogBox dialog = Make("Canvas").AddComponent<DialogBox>();
        dialog.dialogBoxAssign = Make("DialogBox", dialog.transform);
        dialog.dialogBoxTextAssign = Make("DialogText", dialog.dialogBoxAssign.transform).AddComponent<Text>();
        dialog.dialogBoxTextAssign.gameObject.AddComponent<AutoType2>().letterPause = 0.02f;

        GameObject map = Make("MiniMap");
        map.AddComponent<bl_MiniMap>();
        PlayerInitializer players = Make("PlayerInitializer").AddComponent<PlayerInitializer>();
        players.Map = map;
        players.camRCC = Make("RCCCamera");
        players.camRCC.AddComponent<RCC_Camera>();
        players.PortTerrian = Make("PortTerrain");
        players.envObj = Make("Environment");
        players.otherObj = Make("Other");
        players.roadObj = Make("Road");

        // Built inactive; the level script shows it at start. The hull that touches the stop sits
        // two levels down, under Body.
        GameObject boat = Make("Boat", null, false);
        boat.AddComponent<RCC_CarControllerV3>();
        boat.AddComponent<Rigidbody>();
        boatHull = Make("Hull", Make("Body", boat.transform).transform);
        boatHull.tag = "boat";
        boatHull.AddComponent<BoxCollider>();
        l1script level = Make("Level1").AddComponent<l1script>();
        level.boat = boat;
        level.terrain = Make("Terrain");
        level.map = map;

        GameObject stops = Make("Stops");
        stop = Make("Stop", stops.transform);
        stop.transform.position = new Vector3(40, 0, 60);
        stop.AddComponent<MeshRenderer>();
        Make("StopMarker", stops.transform).AddComponent<MeshRenderer>();
        shipstop stopScript = stop.AddComponent<shipstop>();
        stopScript.btnThrowCement = Make("ThrowCement", null, false);
        stopScript.parentOtherBoats = Make("OtherBoats");
        // Six waiting boats whose LookRun scripts stay off until the player's boat reaches the
        // stop; their berths lie along z = 50 at x = 0, 10, and so on up to 50.
        for (int i = 0; i < 6; i++)
        {
            LookRun run = Make("OtherBoat " + i, stopScript.parentOtherBoats.transform).AddComponent<LookRun>();
            run.enabled = false;
            run.lookCubes = Make("Berth " + i);
            run.lookCubes.transform.position = new Vector3(10 * i, 0, 50);
        }

        buttons = Make("Buttons").AddComponent<ButtonScript>();
        buttons.particles = Make("Cement", null, false);
        buttons.particles.AddComponent<level1endscript>();
        buttons.animator = Make("CementMixer");
        buttons.animator.AddComponent<Animator>().enabled = false;
        shore = Make("Shore");
        shore.tag = "terrain";
        shore.AddComponent<BoxCollider>();
    }
}
