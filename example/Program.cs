// The start: does the engine's part around GameManager. It loads a level's scene, runs its first frame and
// prints what is on screen, then reads the player's commands, one a line, and prints what each changed.
using System;
using System.Collections.Generic;
using System.Linq;
using SWS;
using UnityEngine;
using UnityEngine.UI;

// Checks the two arguments, has Scene load the level, prints the game's state and each visible
// object, then runs one command per input line and prints only what it altered. Snapshot returns a
// list whose entry 0 is the game and entry i is Scene.Objects[i - 1]; the printing loops rely on
// that offset and pair the before and after snapshots by index. Each value carries its own label,
// so values print alone.
int level, seconds;
// Needs exactly two integers, with the level from 0 to 10; for example "3 x" fails the second
// parse, prints the usage line and exits with 1.
if (args.Length != 2 || !int.TryParse(args[0], out level) || level < 0 || level > 10 || !int.TryParse(args[1], out seconds))
{
    Console.WriteLine("usage: dotnet run --project example -- LEVEL(0-10) SECONDS");
    return 1;
}
Scene.Load(level, seconds);
var shown = Snapshot();
for (int i = 0; i < shown.Count; i++)
{
    // Entry 0, the game, always prints; entry i prints only if object i - 1 is active in the
    // hierarchy, so hidden objects and children of hidden parents are left out.
    if (i == 0 || Scene.Objects[i - 1].activeInHierarchy) Console.WriteLine(shown[i].Key + ": " + string.Join(", ", shown[i].Value.Values));
}
string line;
while ((line = Console.ReadLine()) != null)
{
    // Whitespace-only lines are skipped before any snapshot is taken.
    if (line.Trim() == "") continue;
    var before = Snapshot();
    try
    {
        Scene.Command(line);
    }
    catch (FormatException e)
    {
        // A FormatException is printed bare and skips the diff.
        Console.WriteLine(e.Message);
        continue;
    }
    catch (Exception e)
    {
        // Other failures are prefixed and still reach the diff, which shows anything changed
        // before the throw.
        Console.WriteLine("error: " + e.Message);
    }
    var after = Snapshot();
    var changed = false;
    for (int i = 0; i < after.Count; i++)
    {
        var was = before[i].Value;
        var now = after[i].Value;
        // New or changed values come first, then "no key" for each vanished key; an object going
        // from shown with a text to hidden with none prints "hidden, no text".
        var changes = now.Where(s => !was.ContainsKey(s.Key) || was[s.Key] != s.Value).Select(s => s.Value)
            .Concat(was.Keys.Where(key => !now.ContainsKey(key)).Select(key => "no " + key)).ToList();
        if (changes.Count == 0) continue;
        Console.WriteLine(after[i].Key + ": " + string.Join(", ", changes));
        changed = true;
    }
    if (!changed) Console.WriteLine("(nothing changed)");
}
return 0;

// The game's state first, then each object's, in the order the scene made them.
static List<KeyValuePair<string, Dictionary<string, string>>> Snapshot()
{
    var game = new Dictionary<string, string>();
    // Any time scale other than exactly 0 counts as running.
    game["time"] = Time.timeScale == 0 ? "time paused" : "time running";
    for (int n = 1; n <= 12; n++)
    {
        // Level1 to Level12 each count as unlocked when a non-empty string is saved under that
        // key.
        if (PlayerPrefs.GetString("Level" + n) != "") game["Level" + n] = "Level" + n + " unlocked";
    }
    if (PlayerPrefs.GetInt("Mainmenu") == 1) game["Mainmenu"] = "Mainmenu saved";
    // The scene line appears only once Application.loadedLevel holds a value.
    if (Application.loadedLevel != null) game["scene"] = "scene " + Application.loadedLevel + " loaded";
    var snapshot = new List<KeyValuePair<string, Dictionary<string, string>>> { new KeyValuePair<string, Dictionary<string, string>>("game", game) };
    // A list of pairs rather than a dictionary, because object names may repeat.
    snapshot.AddRange(Scene.Objects.Select(o => new KeyValuePair<string, Dictionary<string, string>>(o.name, State(o))));
    return snapshot;
}

static Dictionary<string, string> State(GameObject o)
{
    // Each key exists only while its component is present and its condition holds, so a key that
    // drops out shows as "no key" in the diff.
    var state = new Dictionary<string, string>();
    state["shown"] = o.activeSelf ? "shown" : "hidden";
    state["at"] = "at " + o.transform.position;
    // Facing is left out while the rotation still equals the default one.
    if (!o.transform.rotation.Equals(default(Quaternion))) state["facing"] = "facing " + o.transform.rotation;
    if (o.transform.parent != null) state["under"] = "under " + o.transform.parent.name;
    var text = o.GetComponent<Text>();
    if (text) state["text"] = "text \"" + text.text + "\"";
    var animation = o.GetComponent<Animation>();
    if (animation) state["animation"] = "animation " + (animation.enabled ? "on" : "off") + (animation.playing == null ? "" : " playing " + animation.playing);
    var animator = o.GetComponent<Animator>();
    if (animator && animator.playing != null) state["animator"] = "playing " + animator.playing;
    var sound = o.GetComponent<AudioSource>();
    if (sound) state["sound"] = "sound " + (sound.enabled ? "on" : "off") + (sound.played == null ? "" : " played " + sound.played.name);
    var car = o.GetComponent<RCC_CarControllerV3>();
    if (car) state["control"] = (car.canControl ? "under control" : "not driven") + (car.enabled ? "" : ", controller off");
    var camera = o.GetComponent<RCC_Camera>();
    if (camera)
    {
        // Distance and height are added only when distance is not 0.
        state["camera"] = "camera " + (camera.enabled ? "on" : "stopped") + (camera.playerCar == null ? "" : " following " + camera.playerCar.name)
            + (camera.distance == 0 ? "" : " at distance " + camera.distance + " height " + camera.height);
    }
    var map = o.GetComponent<bl_MiniMap>();
    if (map && map.m_Target != null) state["map"] = "minimap on " + map.m_Target.name;
    if (o.GetComponent<bl_MiniMapItem>()) state["map item"] = "on the minimap";
    var body = o.GetComponent<Rigidbody>();
    if (body) state["body"] = "drag " + body.drag + ", mass " + body.mass + (body.isKinematic ? ", kinematic" : "");
    var manager = o.GetComponent<GameManager>();
    if (manager) state["manager"] = "GameManager " + (manager.enabled ? "on" : "off");
    var weapon = o.GetComponent<Weapon>();
    if (weapon) state["weapon"] = weapon.canFire ? "can fire" : "holds fire";
    var shooter = o.GetComponent<Targetshoot>();
    if (shooter) state["shooter"] = shooter.StopShooting ? "stopped shooting" : "shooting";
    var move = o.GetComponent<splineMove>();
    if (move) state["move"] = (move.pathContainer == null ? "no path" : "path " + move.pathContainer.name) + (move.enabled ? "" : ", mover off");
    var renderer = o.GetComponent<Renderer>();
    if (renderer && renderer.material.mainTexture != null) state["texture"] = "texture " + renderer.material.mainTexture.name;
    var ads = o.GetComponent<AdsManager>();
    if (ads) state["banner"] = "banner " + (ads.bannerShown ? "shown" : "hidden");
    return state;
}
