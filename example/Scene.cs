// The level's scene, built in code the way Unity would load it: one object per field that the game's
// scripts read, with the components, children, names and tags that they read. Public, so that the tests
// build the very same scene and run the same commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Every object that Make creates, in creation order. Load clears it, and Press and the tests'
    /// Find take the first object whose name matches.
    /// </summary>
    public static readonly List<GameObject> Objects = new List<GameObject>();
    /// <summary>
    /// vehicleFields and vehicleNames pair up by index. For example, index 5 stores the object
    /// "JEEP" in the field "jeep", and index 0 stores "V02" in "Car".
    /// </summary>
    static readonly string[] vehicleFields = { "Car", "MiniTank", "Truck", "Troller", "RocketLauncher", "jeep", "Tank" };
    static readonly string[] vehicleNames = { "V02", "V01", "Model_Trucks_Flatbed", "Model_Trucks_Flatbed (1)", "RocketLauncher", "JEEP", "Tank" };
    /// <summary>
    /// Each tag becomes an object named tag plus " group" with that tag. Its index i sets its
    /// position and path.
    /// </summary>
    static readonly string[] groupTags = { "4", "6", "caravan", "10", "2objects", "3", "5", "8", "GROUPA", "GROUPB", "GROUPC", "TRUCK", "car", "convo", "l2", "sit" };
    // On screen at first, besides the vehicles, managers, UI and groups: the cameras (rcc and the minimap on the
    // Car, which levels 0 and 1 drive), and what the code only ever hides.
    static readonly string[] shownFields = { "rcc", "rcc1", "rcc2", "MiniMap", "ui", "Rcc_Eqiup", "Cargos", "Cargo", "Choper", "Colider", "arrow", "arrow2", "arrow3", "box", "boxeess", "buttonfinal" };
    /// <summary>
    /// These are moved under levels[10] and shown, so they are active in the hierarchy only while
    /// that level is shown.
    /// </summary>
    static readonly string[] weaponsInLevel11 = { "rockets1", "rockets2", "rockets3", "rockets4", "tank11aturret", "tank11bturret", "tank11cturret" };
    /// <summary>
    /// The first vehicle's GameManager. Build fills its fields and copies them to the other
    /// managers; Set and Get read and write it.
    /// </summary>
    static GameManager manager;

    // Sets the level and its time in PlayerPrefs, builds its scene and runs the first frame (GameManager.Start).
    public static GameManager Load(int level, int seconds)
    {
        // Clearing first means a second Load in the same test neither runs the previous scene nor
        // finds its objects by name.
        Engine.Clear();
        Objects.Clear();
        // The prefs are written before Build and before the first frame, so they are already set
        // when GameManager.Start runs.
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("LevelTime", seconds);
        Build();
        Engine.Run(Engine.Step);
        return manager;
    }

    static void Build()
    {
        Make("AdsManager", true).AddComponent<AdsManager>();
        // Driven finds this object by its "Vehicles" tag and scans its children in vehicleNames
        // order.
        var vehicles = Make("Vehicles", true, null, "Vehicles");
        var managers = new List<GameManager>();
        for (int i = 0; i < vehicleNames.Length; i++)
        {
            var vehicle = Make(vehicleNames[i], true, vehicles);
            vehicle.AddComponent<Rigidbody>();
            vehicle.AddComponent<RCC_CarControllerV3>();
            // Each vehicle gets its own GameManager; the list collects them so that all their
            // fields can be copied from manager at the end.
            managers.Add(vehicle.AddComponent<GameManager>());
            // This has to come before the first Set, which writes into manager.
            if (i == 0) manager = managers[0];
            Set(vehicleFields[i], vehicle);
        }

        var ui = Make("UI", true, null, "UI");
        var uiPanels = ui.AddComponent<UI>();
        Set("LevelComplete", Make("Complete", false, ui));
        // LevelFailed and UI.FailPanel are one and the same object.
        Set("LevelFailed", uiPanels.FailPanel = Make("Fail", false, ui));
        uiPanels.PausePanel = Make("Pause", true, ui);
        Make("Setting", true, ui);
        uiPanels.UIButtons = Make("UIButtons", true);
        Make("GameController", true, null, "GameController");
        Make("MapCam", true, null, "MapCam");

        // There are seven paths with three hidden waypoints each, at (10i, 0, 20(j+1)); for
        // example, path 5's first waypoint is at (50,0,20).
        manager.waypoint = new PathManager[7];
        for (int i = 0; i < manager.waypoint.Length; i++)
        {
            manager.waypoint[i] = Make("waypoint[" + i + "]", false).AddComponent<PathManager>();
            manager.waypoint[i].waypoints = Children(manager.waypoint[i].gameObject, 3, false).Select(w => w.transform).ToArray();
            for (int j = 0; j < manager.waypoint[i].waypoints.Length; j++) manager.waypoint[i].waypoints[j].position = new Vector3(10 * i, 0, 20 * (j + 1));
        }
        manager.levels = Numbered("levels", 11, false);
        // Every level's AudioSource starts disabled; the sound zones turn one on.
        foreach (var level in manager.levels) level.AddComponent<AudioSource>().enabled = false;
        // Children 2, 3 and 4 of levels[10] get a disabled mover on path 2, 3 or 4 respectively,
        // with moveOnStart set; children 0 and 1 get no mover.
        var level11Movers = Children(manager.levels[10], 5, false);
        for (int i = 2; i < level11Movers.Length; i++)
        {
            var move = Mover(level11Movers[i], manager.waypoint[i]);
            move.enabled = false;
            move.moveOnStart = true;
        }
        manager.Levelpos = Numbered("Levelpos", 13, false);
        // Levelpos[i] stands at x = 100(i+1); for example, Levelpos[11] is at (1200,0,0).
        for (int i = 0; i < manager.Levelpos.Length; i++) manager.Levelpos[i].transform.position = new Vector3(100 * (i + 1), 0, 0);
        manager.Soliders = Numbered("Soliders", 2, true);
        manager.Soliderss = Numbered("Soliderss", 2, false);
        manager.Solidersss = Numbered("Solidersss", 2, true);
        manager.Soliderssss = Numbered("Soliderssss", 2, false);

        // Each public GameObject field declared on GameManager that is still null gets a new
        // object named after the field, shown only if the name is in shownFields. This must run
        // after the fields set above, so they are not replaced, and before the lines below, which
        // use these objects.
        foreach (var field in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(GameObject) && field.GetValue(manager) == null)
                field.SetValue(manager, Make(field.Name, shownFields.Contains(field.Name)));
        }
        // Children for the objects that are read by child index; for example, Cargos gets three
        // hidden children and Cargointruck three shown ones.
        Children(manager.MiniTank, 2, true);
        Children(manager.Jipsi, 1, true);
        Children(manager.Cargos, 3, false);
        Children(manager.Cargointruck, 3, true);

        foreach (var camera in new[] { manager.rcc, manager.rcc1, manager.rcc2 }) camera.AddComponent<RCC_Camera>();
        // At the start the rcc camera and the minimap both point at Car.
        manager.rcc.GetComponent<RCC_Camera>().playerCar = manager.Car.transform;
        manager.MiniMap.AddComponent<bl_MiniMap>().m_Target = manager.Car;
        // Cam's mover has no path here; the tests check the path that cammove gives it.
        Mover(manager.Cam, null).moveOnStart = true;
        manager.anim = Make("anim", false).AddComponent<Animator>();
        manager.anim1 = Make("anim1", false).AddComponent<Animator>();
        manager.anim2 = Make("anim2", false).AddComponent<Animator>();
        manager.se = Make("se", false).AddComponent<AudioSource>();
        manager.ac = new AudioClip { name = "ac" };
        manager.TimeDisplay = Make("TimeDisplay", true, manager.ui).AddComponent<Text>();
        manager.Brake = Make("Brake", false).transform;
        manager.brakes = Make("brakes", false).transform;
        // Brake stays at the origin and brakes sits at (0,0,-5); Brake standing on brakes is how
        // the tests tell that the brakes were released.
        manager.brakes.position = new Vector3(0, 0, -5);
        manager.body.AddComponent<Renderer>();
        // These fields were filled by the reflection loop above. Each soldier gets a Weapon whose
        // missile starts hidden.
        foreach (var name in new[] { "RocketSolider", "RocketSolider1", "RocketSolider2", "RocketSolider3", "RocketSolider4", "RocketSolider5" })
            Arm(Get(name));
        foreach (var weapon in weaponsInLevel11.Select(Get))
        {
            weapon.transform.SetParent(manager.levels[10].transform);
            weapon.SetActive(true);
            Arm(weapon);
        }
        Arm(manager.Helicopter).gameObject.AddComponent<Targetshoot>();
        Arm(manager.Helicopter1).gameObject.AddComponent<Targetshoot>();

        // Twelve hidden checkpoints, each with a minimap item that the tests watch disappear; only
        // the first is shown.
        var checkpoints = Make("Checkpoints", true).AddComponent<Checkpoints>();
        checkpoints.checkkpoints = Children(checkpoints.gameObject, 12, false);
        foreach (var checkpoint in checkpoints.checkkpoints) checkpoint.AddComponent<bl_MiniMapItem>();
        checkpoints.checkkpoints[0].SetActive(true);
        // MovingSolider is given the first two checkpoints, the rcc camera and Rcc_Eqiup.
        var movingSolider = Make("MovingSolider", true).AddComponent<MovingSolider>();
        movingSolider.checkpoint = checkpoints.checkkpoints[0];
        movingSolider.checkpoint1 = checkpoints.checkkpoints[1];
        movingSolider.rcc = manager.rcc;
        movingSolider.Rcc_Eqiup = manager.Rcc_Eqiup;
        var movecam = Make("Movecam", true);
        movecam.AddComponent<Movecam>();
        Children(movecam, 4, true);
        var mines = Make("Mines", true).AddComponent<Mines>();
        mines.explosion = Make("explosion", false);
        mines.body = manager.body;
        // explose is the texture that the mine test expects on body's material.
        mines.explose = new Texture { name = "explose" };
        for (int i = 0; i < groupTags.Length; i++)
        {
            var group = Make(groupTags[i] + " group", true, null, groupTags[i]);
            // Group i stands at z = -10(i+1), so "TRUCK" (index 11) is at (0,0,-120), and it
            // follows path i % 7.
            group.transform.position = new Vector3(0, 0, -10 * (i + 1));
            group.AddComponent<Animation>();
            Mover(group, manager.waypoint[i % manager.waypoint.Length]);
        }

        // firetank and fier each get a disabled GameManager, so that "press reactivating firetank"
        // and "press reactivating fier" find one. They are added to the list so their fields get
        // filled too.
        foreach (var holder in new[] { manager.firetank, manager.fier })
        {
            var buttons = holder.AddComponent<GameManager>();
            buttons.enabled = false;
            managers.Add(buttons);
        }
        // Copies every public instance field of manager into all the other managers, so any
        // vehicle's GameManager refers to the same objects. Arrays are shared by reference rather
        // than copied. This must come last, when every field is set.
        foreach (var field in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            foreach (var other in managers) field.SetValue(other, field.GetValue(manager));
        }
    }

    static GameObject Make(string name, bool shown, GameObject parent = null, string tag = "Untagged")
    {
        // The tag is set before SetActive, and every object is registered in Objects.
        var made = new GameObject(name) { tag = tag };
        made.SetActive(shown);
        if (parent != null) made.transform.SetParent(parent.transform);
        Objects.Add(made);
        return made;
    }

    static GameObject[] Children(GameObject parent, int count, bool shown)
    {
        // Children are named parent name, "/" and index, for example "Cargos/2" or "levels[10]/4".
        return Enumerable.Range(0, count).Select(i => Make(parent.name + "/" + i, shown, parent)).ToArray();
    }

    static GameObject[] Numbered(string field, int count, bool shown)
    {
        // Names follow the form field[index], for example "levels[10]".
        return Enumerable.Range(0, count).Select(i => Make(field + "[" + i + "]", shown)).ToArray();
    }

    /// <summary>
    /// path may be null, as it is for Cam.
    /// </summary>
    static splineMove Mover(GameObject mover, PathManager path)
    {
        var move = mover.AddComponent<splineMove>();
        move.pathContainer = path;
        return move;
    }

    static Weapon Arm(GameObject shooter)
    {
        var weapon = shooter.AddComponent<Weapon>();
        // Each missile is hidden and named after its shooter plus " missile"; the tests read its
        // activeSelf to see firing.
        weapon.missile = Make(shooter.name + " missile", false);
        return weapon;
    }

    static void Set(string field, GameObject value) { typeof(GameManager).GetField(field).SetValue(manager, value); }

    static GameObject Get(string field) { return (GameObject)typeof(GameManager).GetField(field).GetValue(manager); }

    // The vehicle under control: the first shown child of "Vehicles" whose car controller canControl.
    public static GameObject Driven()
    {
        // Checks in child order and returns the first vehicle that is active in the hierarchy and
        // whose controller has canControl. It throws if there is none.
        var vehicles = GameObject.FindGameObjectWithTag("Vehicles").transform;
        for (int i = 0; i < vehicles.childCount; i++)
        {
            var vehicle = vehicles.GetChild(i).gameObject;
            if (vehicle.activeInHierarchy && vehicle.GetComponent<RCC_CarControllerV3>().canControl) return vehicle;
        }
        throw new InvalidOperationException("no vehicle is under control");
    }

    // One of the start's commands; a mistyped one throws a FormatException that lists them.
    public static void Command(string line)
    {
        // An empty or blank line leaves command null, which falls through to the FormatException.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var command = words.FirstOrDefault();
        // For enter, exit and hit with two or three words, this builds a fresh object named by the
        // second word and tagged by the third, or "Untagged". For example, "enter wall Friends"
        // builds "wall" tagged "Friends". It is not registered in Objects.
        var zone = new[] { "enter", "exit", "hit" }.Contains(command) && (words.Length == 2 || words.Length == 3)
            ? new GameObject(words[1]) { tag = words.Length == 3 ? words[2] : "Untagged" } : null;
        float seconds;
        // The zone gets a Collider and is handed to the driven vehicle's GameManager; hit wraps it
        // in a Collision.
        if (command == "enter" && zone != null) Driven().GetComponent<GameManager>().OnTriggerEnter(zone.AddComponent<Collider>());
        else if (command == "exit" && zone != null) Driven().GetComponent<GameManager>().OnTriggerExit(zone.AddComponent<Collider>());
        else if (command == "hit" && zone != null) Driven().GetComponent<GameManager>().OnCollisionEnter(new Collision(zone));
        else if (command == "press" && words.Length > 1) Press(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null);
        else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Engine.Run(seconds);
        else throw new FormatException("commands: enter NAME [TAG], exit NAME [TAG], hit NAME [TAG], press METHOD [OBJECT], wait SECONDS");
    }

    // A button or an animation event: calls the public GameManager method on the object's GameManager.
    static void Press(string method, string objectName)
    {
        // Only public methods without parameters are found.
        var action = typeof(GameManager).GetMethod(method, Type.EmptyTypes);
        if (action == null) throw new ArgumentException("GameManager has no public method " + method + "()");
        // With no object name the driven vehicle is used; otherwise the first object in Objects
        // with that name, which must have a GameManager.
        var target = objectName == null ? Driven() : Objects.FirstOrDefault(o => o.name == objectName);
        if (target == null || target.GetComponent<GameManager>() == null) throw new ArgumentException("no GameManager on " + objectName);
        // DoNotWrapExceptions lets an exception thrown by the game's method reach the test as it
        // is, instead of wrapped in TargetInvocationException.
        action.Invoke(target.GetComponent<GameManager>(), BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
