// Does Unity's part for the game's scripts, and no more: builds the menu scene (0) and the level
// scenes (1 to 6) in code, runs Unity's frame order, and takes a player's actions, one a line, from
// standard input. After each action it runs a frame and prints the screen. Arguments KEY=VALUE are
// ints already saved in PlayerPrefs when the game starts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game seconds per frame: a wait of S seconds runs S / 0.1 frames, so wait 5 is 50 frames and wait
/// 0.1 is one.
/// </summary>
static class Program
{
    const double Step = 0.1;
    const string Actions = "actions: wait S | tap | escape | click NAME | hit N | kill | shoot | touch | pause";
    /// <summary>
    /// Scripts already sent Start, so each gets Start only once, in the first frame it is found
    /// active and enabled.
    /// </summary>
    static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    static void Main(string[] args)
    {
        // Parsing and printing use the invariant culture, so 0.1 is read and 22.68 is printed with
        // a dot whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Each argument is split at '='. One without '=', or with a value that is not an int,
        // throws here, outside the try below, before any scene is built.
        foreach (var pref in args.Select(a => a.Split('=')))
            PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
        // The menu is built and its scripts woken before any input arrives; their Start waits for
        // the first frame.
        Load(0);
        string line;
        // Reading stops at the end of input, or as soon as a script has called Application.Quit.
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            try
            {
                // An argument that is missing or does not parse for wait or hit throws inside Act
                // before any frame runs, so the list of actions is printed instead.
                Act(line.Trim().Split(' '));
            }
            catch (Exception)
            {
                Console.WriteLine(Actions);
            }
        }
    }

    static void Act(string[] words)
    {
        Action act = null;
        int frames = 1;
        switch (words[0])
        {
            // Math.Round rounds halves to even: wait 0.25 gives 2.5 and so 2 frames, and wait 0.04
            // gives 0 frames, after which the unchanged screen is still printed.
            case "wait": frames = (int)Math.Round(double.Parse(words[1]) / Step); break;
            // Input flags are set before the frames and cleared at the end of the first one, so
            // GetKeyDown and GetMouseButtonDown are true in one frame only.
            case "tap": Input.touched = true; break;
            case "escape": Input.pressedKey = KeyCode.Escape; break;
            case "click": act = () => Click(words[1]); break;
            // The blow is parsed now, so a bad number fails before any frame runs. It is taken
            // from the player inside the frame, before the scripts' Update reads it.
            case "hit": float blow = float.Parse(words[1]); act = () => Find<FPSPlayer>().hitPoints -= blow; break;
            case "kill": act = () => GameManager._enemiesKilled++; break;
            case "shoot": act = () => Find<PlayerWeapons>().CurrentWeaponBehaviorComponent.bulletsLeft--; break;
            case "touch": act = Touch; break;
            case "pause": act = Pause; break;
            default: Console.WriteLine(Actions); return;
        }
        // Only the first frame takes the action; the other frames of a wait just advance time.
        for (int i = 0; i < frames && !Application.quitting; i++)
            Frame(i == 0 ? act : null);
        // No screen is printed once a script has quit.
        if (!Application.quitting)
            Screen();
    }

    /// <summary>
    /// One frame in Unity's order: a load asked for in an earlier frame is finished, new scripts
    /// start, the player's action is taken (input, UI events, physics), then every script updates.
    /// </summary>
    static void Frame(Action act)
    {
        // Time moves on first, so the first frame already runs at Time.time 0.1.
        Time.Tick(Step);
        var load = Application.pending;
        if (load != null)
        {
            // Pending is cleared before Load, so a LoadLevelAsync called from the new scene's
            // Awake is kept and done in the next frame.
            Application.pending = null;
            Load(load.level);
            // Progress reaches 1 only after the new scene is built and awake, so a script polling
            // the operation sees the load as finished.
            load.progress = 1;
        }
        // Scripts() is a snapshot: objects made during Start wait for the next frame, and the bool
        // check skips a script that an earlier script's Start destroyed.
        foreach (var script in Scripts())
            if (script && started.Add(script))
                Send(script, "Start");
        // The action comes after Start and before Update, so Update sees its effect in the same
        // frame, and the printed screen shows it.
        if (act != null)
            Run(act);
        // A fresh snapshot, so scripts switched on by Start or by the action also update in this
        // frame.
        foreach (var script in Scripts())
            if (script)
                Send(script, "Update");
        Input.touched = false;
        Input.pressedKey = null;
    }

    static List<MonoBehaviour> Scripts()
    {
        // Order is the objects' creation order, then component order within each object. Only
        // objects active through all their parents, and enabled behaviours, count.
        return GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
    }

    static void Send(MonoBehaviour script, string method, params object[] args)
    {
        // As with a Unity message, the method is looked up by name, public or not, and a script
        // without it is skipped silently.
        var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m != null)
            Run(() => m.Invoke(script, m.GetParameters().Length == 0 ? null : args));
    }

    /// <summary>Like Unity, logs what a script throws and goes on.</summary>
    static void Run(Action act)
    {
        try
        {
            act();
        }
        catch (Exception e)
        {
            // Invoke wraps what the script throws in another exception, so the inner message is
            // printed. An exception thrown by a lambda from Act has no inner one, so its own
            // message is printed.
            Console.WriteLine("exception: " + (e.InnerException ?? e).Message);
        }
    }

    /// <summary>A UI button: calls the public method of the scene's script that has it.</summary>
    static void Click(string method)
    {
        // GetMethod with Type.EmptyTypes finds only public methods taking no arguments, and the
        // first active, enabled script that has such a method wins.
        var script = Scripts().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
        if (script == null)
            Console.WriteLine("no button calls " + method);
        else
            Send(script, method);
    }

    static T Find<T>() where T : Component
    {
        // Searches all objects, inactive ones too. First throws when no object has a T, and Run
        // prints that as an exception line, for example hit 10 given on the menu.
        return GameObject.All.Select(g => g.GetComponent<T>()).First(c => c != null);
    }

    /// <summary>The player's body reaches the objects whose box collider is on.</summary>
    static void Touch()
    {
        // The player is looked up by tag among active objects; when there is none, the collision
        // carries a null gameObject.
        var body = new Collision { gameObject = GameObject.FindGameObjectWithTag("Player") };
        // Copied to a list so that scripts making or destroying objects on contact don't break the
        // loop. Every script on a touched object gets the message, whether enabled or not.
        foreach (var g in GameObject.All.ToList())
        {
            var collider = g.GetComponent<BoxCollider>();
            if (g.activeInHierarchy && collider && collider.enabled)
                foreach (var script in g.components.OfType<MonoBehaviour>())
                    Send(script, "OnCollisionEnter", body);
        }
    }

    /// <summary>The app is paused and resumed; on resume the device starts sound again.</summary>
    static void Pause()
    {
        // All scripts hear the pause, then sound is unpaused, then all hear the resume, within one
        // action. A script that mutes sound on resume therefore leaves it muted.
        foreach (var script in Scripts())
            Send(script, "OnApplicationPause", true);
        AudioListener.pause = false;
        foreach (var script in Scripts())
            Send(script, "OnApplicationPause", false);
    }

    /// <summary>Destroys what is not kept, builds the level's scene and wakes its scripts.</summary>
    static void Load(int level)
    {
        // Copied to a list because Destroy removes from GameObject.All. Children of kept objects
        // survive, since Kept follows parents.
        foreach (var g in GameObject.All.Where(g => !Kept(g)).ToList())
            UnityEngine.Object.Destroy(g);
        Application.loadedLevel = level;
        // All keeps creation order, so the objects from index kept onward are the new scene's, and
        // kept objects are not woken again.
        int kept = GameObject.All.Count;
        if (level == 0)
            Menu();
        else
            Level();
        // Awake goes to every script on the new objects, active or not, before any of them gets
        // Start.
        foreach (var script in GameObject.All.Skip(kept).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            if (script)
                Send(script, "Awake");
    }

    static bool Kept(GameObject g)
    {
        // An object is kept if it was marked by DontDestroyOnLoad or sits under one that was,
        // checked up through all its parents.
        return g.kept || g.transform.parent != null && Kept(g.transform.parent.gameObject);
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null)
            g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    static void Menu()
    {
        var ads = Make("Ads").AddComponent<AdsScript>();
        ads._BannerID = "sample-banner";
        ads._InterstitialID = "sample-interstitial";
        ads._adColonyAppId = "sample-app";
        ads._adColonyZoneId = "sample-zone";
        ads._UnityID = "sample-game";
        var holder = Make("Menu");
        var menu = holder.AddComponent<Playmenue>();
        var levels = holder.AddComponent<levelselection>();
        var tap = holder.AddComponent<menutap>();
        // One object is often shared by several scripts, so they all see the same state: here both
        // Playmenue and menutap hold TapToContinue.
        menu._taptocontinu = tap._countinue = Make("TapToContinue");
        menu._levelscreen = levels.levlselection = Make("LevelScreen");
        menu.sld = levels.sld = Make("LoadingScreen").AddComponent<Slider>();
        // The Slider clamps its value, so the loading slider's value stays within 0 to 10.
        menu.sld.maxValue = 10;
        menu._loadingScreen = levels.loadingScreen = menu.sld.gameObject;
        menu.menuButtons = levels.play = tap.menuButtons = Make("MenuButtons");
        Make("soundOnButton", menu.menuButtons).AddComponent<Image>();
        menu.quitDialog = Make("QuitDialog");
        menu.SoundOn = new Sprite { name = "SoundOn" };
        menu.SoundOff = new Sprite { name = "SoundOff" };
        // Level 1 is never locked.
        levels.levellock1 = Make("LevelLock1", levels.levlselection, false);
        levels.levellock2 = Make("LevelLock2", levels.levlselection);
        levels.levellock3 = Make("LevelLock3", levels.levlselection);
        levels.levellock4 = Make("LevelLock4", levels.levlselection);
        levels.levellock5 = Make("LevelLock5", levels.levlselection);
        levels.levellock6 = Make("LevelLock6", levels.levlselection);
    }

    static void Level()
    {
        var player = Make("Player");
        player.tag = "Player";
        player.AddComponent<FPSPlayer>();
        var gun = Make("Gun");
        gun.tag = "gun";
        var weapon = gun.AddComponent<WeaponBehavior>();
        weapon.bulletsLeft = 30;
        weapon.ammo = 90;
        gun.AddComponent<PlayerWeapons>().CurrentWeaponBehaviorComponent = weapon;
        var entrance = Make("Entrance");
        var walk = entrance.AddComponent<PlayerEntrance>();
        entrance.AddComponent<AudioSource>();
        entrance.AddComponent<BoxCollider>();
        walk._Player = player.transform;
        walk.startMarker = Make("StartMarker").transform;
        // The walk runs 4 units along z, from (0, 1, 0) to (0, 1, 4), and the screens show the
        // player's position along the way.
        walk.startMarker.position = new Vector3(0, 1, 0);
        walk.endMarker = Make("EndMarker").transform;
        walk.endMarker.position = new Vector3(0, 1, 4);
        walk._doorLeft = Make("DoorLeft").transform;
        walk._doorRight = Make("DoorRight").transform;
        walk._endAngle_L = -90;
        walk._endAngle_R = 90;
        // These objects start inactive, so the screen lists them only once a script turns them on.
        walk.playercontrol = Make("PlayerControl", null, false);
        walk.playercontrol1 = Make("PlayerControl1", null, false);
        walk.zombie = Make("Zombie", null, false);
        var holder = Make("Gameplay");
        var play = holder.AddComponent<gameplaycontrol>();
        var health = holder.AddComponent<healthbar>();
        var bullets = holder.AddComponent<bultstext>();
        // 10 is the level's kill target, shown as Enemies : 0 / 10.
        holder.AddComponent<level_enemies>().levelenmies = 10;
        holder.AddComponent<enemysecltion2n>().enemies = Make("Wave", null, false);
        play.pausepanel = Make("PausePanel");
        play.levelfail = Make("LevelFailed");
        play.levelcomplete = Make("LevelComplete");
        play.gameplaycontrols = Make("GameplayControls");
        play.gamebutons = Make("GameButtons");
        play.loading = Make("Loading", null, false);
        play.sld = play.loading.AddComponent<Slider>();
        play.txt = Make("EnemiesText").AddComponent<Text>();
        health.slid = Make("HealthBar").AddComponent<Slider>();
        // The range 0 to 100 matches the player's 100 hit points, so a hit of 30 shows value 70.
        health.slid.maxValue = 100;
        bullets.txt = Make("BulletsText").AddComponent<Text>();
    }

    /// <summary>The scene's number and each active object with what it shows.</summary>
    static void Screen()
    {
        // A line reads like screen 1 | Ads | Player at (0, 1, 0) | ..., with objects in creation
        // order; the tests match on these parts.
        var parts = new List<string> { "screen " + Application.loadedLevel };
        foreach (var g in GameObject.All.Where(g => g.activeInHierarchy))
        {
            var shown = g.name;
            var text = g.GetComponent<Text>();
            if (text)
                shown += " \"" + text.text + "\"";
            var slider = g.GetComponent<Slider>();
            if (slider)
                shown += " value " + slider.value.ToString("0.##");
            var image = g.GetComponent<Image>();
            if (image)
                shown += " sprite " + (image.sprite ? image.sprite.name : "none");
            parts.Add(shown + Where(" at ", g.transform.position) + Where(" angles ", g.transform.eulerAngles));
        }
        if (AudioListener.pause)
            parts.Add("sound off");
        Console.WriteLine(string.Join(" | ", parts));
    }

    static string Where(string label, Vector3 v)
    {
        // An all-zero vector prints nothing, so unmoved objects show only their name. The format
        // 0.## drops trailing zeros, so 2.0 prints as 2.
        return v.x == 0 && v.y == 0 && v.z == 0 ? "" : string.Format("{0}({1:0.##}, {2:0.##}, {3:0.##})", label, v.x, v.y, v.z);
    }
}
