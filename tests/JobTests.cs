/*
 * Plays levels through Scene and the same command strings, then checks the visible effects of the
 * game's GameManager code: which vehicle has control, which objects are shown, the timer text,
 * braking drag, time scale, the camera and minimap targets, and the PlayerPrefs unlocks. Play
 * loads a level with 300 seconds, and Do runs commands separated by ";". Field and Find look
 * objects up by the names that Scene gives them. The tests depend on Scene giving each object the
 * same name as its GameManager field, or a name built from one, such as "Cargos/2" or
 * "levels[10]/4".
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing the game does: level start, countdown, checkpoints, win, fail and the buttons.
public class JobTests : SceneTest
{
    /// <summary>
    /// Each row gives the level, the field of the vehicle that should be driven, and the field of
    /// the object that should stand at Levelpos[levelpos]. These can differ: level 9 drives Truck
    /// but places MiniTank, and level 10 uses Levelpos[11].
    /// </summary>
    [Theory]
    [InlineData(0, "Car", "Car", 0)]
    [InlineData(1, "Car", "Car", 1)]
    [InlineData(2, "jeep", "Jipsi", 2)]
    [InlineData(3, "Truck", "Truck", 3)]
    [InlineData(4, "Troller", "Troller", 4)]
    [InlineData(5, "MiniTank", "MiniTank", 5)]
    [InlineData(6, "MiniTank", "MiniTank", 6)]
    [InlineData(7, "Truck", "Truck", 7)]
    [InlineData(8, "jeep", "Jipsi", 8)]
    [InlineData(9, "Truck", "MiniTank", 9)]
    [InlineData(10, "jeep", "jeep", 11)]
    public void LevelStartsWithItsVehicleUnderControl(int level, string vehicle, string placed, int levelpos)
    {
        PlayerPrefs.SetInt("Audio", level % 2); // Audio 0 (sound off) on even levels, 1 (on) on odd ones
        Play(level);

        // Rows with an even level store Audio 0, so the listener must be paused on exactly those
        // levels.
        Assert.Equal(level % 2 == 0, AudioListener.pause);
        var driven = Field(vehicle);
        Assert.Same(driven, Scene.Driven());
        // Exactly one of the seven vehicles may have canControl set after the start.
        Assert.Single(new[] { game.Car, game.MiniTank, game.Truck, game.Troller, game.RocketLauncher, game.jeep, game.Tank },
            v => v.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Equal(game.Levelpos[levelpos].transform.position, Field(placed).transform.position);
        // Only this level's own entry in levels may be active.
        Assert.Same(game.levels[level], Assert.Single(game.levels, l => l.activeSelf));
        Assert.Same(driven.transform, game.rcc.GetComponent<RCC_Camera>().playerCar);
        Assert.Same(driven, game.MiniMap.GetComponent<bl_MiniMap>().m_Target);
        // The start must hide the banner on every level.
        Assert.False(AdsManager.Instance.bannerShown);
    }

    [Fact]
    public void CountdownShowsTimeLeftThenFailsTheLevel()
    {
        // This loads directly with 120 seconds instead of Play's 300. The display already reads
        // one second less after the first frame: 120 becomes 01:59, 59 more seconds give 01:00,
        // and one more gives 00:59.
        game = Scene.Load(2, 120);
        Assert.Equal("01:59", game.TimeDisplay.text);
        Do("wait 59");
        Assert.Equal("01:00", game.TimeDisplay.text);
        Do("wait 1");
        Assert.Equal("00:59", game.TimeDisplay.text);

        // With 90 seconds the display reads 01:29. After 29 more seconds it reads 01:00 and the
        // level has not failed; the last 61 seconds bring it to 00:00 and the fail.
        game = Scene.Load(2, 90);
        Assert.Equal("01:29", game.TimeDisplay.text);
        Do("wait 29");
        Assert.Equal("01:00", game.TimeDisplay.text);
        Assert.False(game.LevelFailed.activeSelf);
        Do("wait 61");
        Assert.Equal("00:00", game.TimeDisplay.text);
        Assert.True(game.LevelFailed.activeSelf);
        // On a fail, the pause and setting panels are hidden and the objects tagged MapCam and
        // GameController are gone. The jeep, which is level 2's vehicle, gets drag 50.
        Assert.False(UI.instance.PausePanel.activeSelf);
        Assert.False(Find("Setting").activeSelf);
        Assert.Null(GameObject.FindGameObjectWithTag("MapCam"));
        Assert.Null(GameObject.FindGameObjectWithTag("GameController"));
        Assert.Equal(50, game.jeep.GetComponent<Rigidbody>().drag);
    }

    // Each checkpoint reached hides and leaves the map and brakes the vehicle; the mission's events follow.
    [Theory]
    [InlineData(0, "enter X Checkpoint;enter 2nd;press invoke;wait 2", "Solider3")]
    [InlineData(1, "enter Level2(1);enter Level2(2);enter Level2(3);wait 2", "SoliderL2")]
    [InlineData(2, "enter Level3(1);enter Level3(2);enter Level3(3);enter Level3(4);wait 2", "Solider5")]
    [InlineData(3, "enter Level4(1);wait 1;enter Level4(2);wait 1;enter Level4(3);wait 1;enter Level4(4);wait 2", "Cargos/2")]
    [InlineData(4, "enter Level5(1);press changecar;enter Level5(2);press ChangeCAr JEEP;enter Level5(3);press changecar;"
        + "enter Level5(4);press ChangeCAr;enter Level5(6);wait 2;enter Level5(9);wait 2;enter Level5(5);wait 2", "bxss")]
    [InlineData(5, "enter Level6(3);enter Level6(1);enter Level6(2);wait 2", "fire")]
    [InlineData(6, "enter Level7(1);press Changetootruck;enter Level7(2);enter Level7(3);wait 2", "changestotruck")]
    [InlineData(7, "enter Level8(1);enter Level8(2);wait 2;enter Level8(3);wait 2", "Soliderssss[1]")]
    [InlineData(8, "enter Level9(1);press Changejeep;enter Level9(2);press invoking;wait 2;enter Level9(3);enter Level9(4);"
        + "enter Level9(5);wait 2", "heli4")]
    [InlineData(9, "enter Level10(1);enter Level10(2);wait 1;enter Level10(3);enter Level10(4);wait 1;enter Level10(5);"
        + "press Changetotank;enter Level10(6);press reactivating firetank;wait 2;enter Level10(7);wait 2", "Onboxes")]
    [InlineData(10, "enter Level11(1);press Changetotank;enter Level11(2);press reactivating firetank;wait 2;enter Level11(3);"
        + "enter Level11(4);enter Level11(5);enter Level11(6);enter Level11(8);press reactivating fier;wait 2;enter Level11(9);"
        + "enter Level11(10);enter Level11(11);enter Level11(12);enter Level11(7);wait 2", "levels[10]/4")]
    public void MissionCheckpointsLeadToTheLevelsEnd(int level, string commands, string shownByMission)
    {
        // Before each command this records the checkpoints that are still on the map, that is,
        // those that still have a bl_MiniMapItem.
        Play(level);

        foreach (var command in commands.Split(';'))
        {
            var onMap = Checkpoints.instance.checkkpoints.Where(c => c.GetComponent<bl_MiniMapItem>()).ToList();
            // The driven vehicle is taken before the command runs, so the drag check applies to
            // the vehicle that entered the zone.
            var vehicle = command.StartsWith("enter") ? Scene.Driven() : null;
            Do(command);
            // Only "enter" commands count as reaching a checkpoint; press and wait commands just
            // advance the mission.
            if (vehicle == null) continue;
            // Exactly one of the checkpoints recorded before the command may lose its minimap
            // item.
            var reached = Assert.Single(onMap, c => !c.GetComponent<bl_MiniMapItem>());
            // Level2(3), level 1's last, only takes its checkpoint off the map.
            Assert.Equal(command == "enter Level2(3)", reached.activeSelf);
            // Drag of 5 or more is treated as the brake being applied.
            Assert.True(vehicle.GetComponent<Rigidbody>().drag >= 5, command + " brakes");
        }
        Assert.True(Find(shownByMission).activeSelf);
        Assert.True(game.LevelComplete.activeSelf);
        // The next level is unlocked as Level(level+2) = "0". For example, level 4 writes
        // "Level6".
        Assert.Equal("0", PlayerPrefs.GetString("Level" + (level + 2)));
    }

    /// <summary>
    /// Play(4) followed by "press invoke": at 1.9 seconds the level is not yet complete, and after
    /// another 0.1 seconds (2.0 in total) it is.
    /// </summary>
    [Fact]
    public void InvokeCompletesTheLevelTwoSecondsLater()
    {
        Play(4, "press invoke;wait 1.9");
        Assert.False(game.LevelComplete.activeSelf);

        Do("wait 0.1");
        Assert.True(game.LevelComplete.activeSelf);
        Assert.False(UI.instance.PausePanel.activeSelf);
        Assert.False(UI.instance.FailPanel.activeSelf);
        // On completion, all three RCC cameras are disabled, time scale drops to 0, and the key
        // two levels ahead (Level6) is set.
        Assert.All(new[] { game.rcc, game.rcc1, game.rcc2 }, c => Assert.False(c.GetComponent<RCC_Camera>().enabled));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("0", PlayerPrefs.GetString("Level6"));
    }

    /// <summary>
    /// Every row plays level 5. The mine is the only cause of failure that leaves time scale at 1.
    /// </summary>
    [Theory]
    [InlineData("hit wall Friends", true)]
    [InlineData("enter wall Friends", true)]
    [InlineData("enter failkrdysaan", true)]
    [InlineData("press invokes;wait 2", true)]
    [InlineData("enter mine seeker;wait 2", false)]
    public void LevelFails(string commands, bool pausesTime)
    {
        Play(5, commands);

        Assert.True(game.LevelFailed.activeSelf);
        Assert.Equal(pausesTime ? 0 : 1, Time.timeScale);
    }

    /// <summary>
    /// releasesBrakes is true when Brake has been moved onto brakes, which Scene places at
    /// (0,0,-5). After only "changecar" on level 4 it stays where it was.
    /// </summary>
    [Theory]
    [InlineData(4, "press changecar", "jeep", "rcc1", false)]
    [InlineData(4, "press changecar;press ChangeCAr", "Troller", "rcc", true)]
    [InlineData(8, "press ChangeTruck", "RocketLauncher", "rcc1", true)]
    [InlineData(8, "press Changejeep", "RocketLauncher", "rcc1", true)]
    [InlineData(10, "press Changetotank", "Tank", "rcc1", true)]
    [InlineData(6, "press Changetootruck;press Changetootank2", "MiniTank", "rcc2", true)]
    [InlineData(6, "press Changetootruck", "Truck", "rcc2", true)]
    public void VehicleChangeMovesControlCameraAndMinimap(int level, string commands, string vehicle, string camera, bool releasesBrakes)
    {
        Play(level, commands);

        Assert.Same(Field(vehicle), Scene.Driven());
        Assert.True(Field(camera).activeSelf);
        Assert.Same(Field(vehicle).transform, Field(camera).GetComponent<RCC_Camera>().playerCar);
        Assert.Same(Field(vehicle), game.MiniMap.GetComponent<bl_MiniMap>().m_Target);
        Assert.Equal(releasesBrakes, game.Brake.position.Equals(game.brakes.position));
    }

    /// <summary>
    /// On level 4 the cargo moves one child at a time: each checkpoint hides child i of
    /// Cargointruck and shows child i of Cargos. After all three, the truck's drag is back to 0.05
    /// and Rcc_Eqiup is shown.
    /// </summary>
    [Fact]
    public void CargoMovesFromTheTruckToItsPlaces()
    {
        Play(3, "enter Level4(1);wait 1");
        Assert.True(game.Cargointruck.activeSelf);
        Assert.False(game.Cargos.transform.GetChild(0).gameObject.activeSelf);

        Do("enter Level4(2);wait 1;enter Level4(3);wait 1");
        for (int i = 0; i < 3; i++)
        {
            Assert.False(game.Cargointruck.transform.GetChild(i).gameObject.activeSelf);
            Assert.True(game.Cargos.transform.GetChild(i).gameObject.activeSelf);
        }
        Assert.Equal(0.05f, game.Truck.GetComponent<Rigidbody>().drag);
        Assert.True(game.Rcc_Eqiup.activeSelf);
    }

    /// <summary>
    /// "open" followed by entering "door" plays the Door animation with the ac clip and shows OPEN
    /// and the first door collider. Leaving "doorclose" plays Door1 and swaps collider 1 for
    /// collider 2.
    /// </summary>
    [Fact]
    public void DoorsOpenInTheirZonesAndCloseOnLeaving()
    {
        Play(3, "press open;enter door");
        Assert.Equal("Door", game.anim.playing);
        Assert.Same(game.ac, game.se.played);
        Assert.True(game.OPEN.activeSelf);
        Assert.True(game.Doorcollider1.activeSelf);

        Do("exit doorclose");
        Assert.Equal("Door1", game.anim.playing);
        Assert.True(game.Doorcollider2.activeSelf);
        Assert.False(game.Doorcollider1.activeSelf);
    }

    /// <summary>
    /// "6 group" is the group tagged "6" that Scene builds; it plays the burst animation and gets
    /// the asserted rotation once MissileAlert3 is entered.
    /// </summary>
    [Fact]
    public void EnemiesFireAtTheVehicle()
    {
        Play(10, "enter MissileAlert3;wait 0.02");
        Assert.True(game.RocketSolider3.GetComponent<Weapon>().missile.activeSelf);
        Assert.Equal("combat_shoot_burst", Find("6 group").GetComponent<Animation>().playing);
        Assert.Equal("(0, 0, 1)", Find("6 group").transform.rotation.ToString());

        // attackwait plus HeliCall lets both rockets1 and the first Helicopter fire within three
        // seconds. Stopheli then hides the helicopter and sets StopShooting on its Targetshoot.
        Do("press attackwait;enter HeliCall;wait 3");
        Assert.True(game.rockets1.GetComponent<Weapon>().missile.activeSelf);
        Assert.True(game.Helicopter.GetComponent<Weapon>().missile.activeSelf);

        Do("enter Stopheli");
        Assert.False(game.Helicopter.activeSelf);
        Assert.True(game.Helicopter.GetComponent<Targetshoot>().StopShooting);
    }

    /// <summary>
    /// At 0.1 s and the stub mover's speed of 10, each mover covers 1 unit. "TRUCK" is group index
    /// 11, so it starts at (0,0,-120) and ends 1 unit from there. "car" is index 12, so it uses
    /// path 12 % 7 = 5 and ends 1 unit from that path's first waypoint.
    /// </summary>
    [Fact]
    public void TrafficIsCalledAndRemoved()
    {
        Play(3, "enter Calltruck;enter callcar;wait 0.1");
        Assert.Equal(1, (Find("TRUCK group").transform.position - new Vector3(0, 0, -120)).magnitude, 3);
        Assert.Equal(1, (Find("car group").transform.position - game.waypoint[5].waypoints[0].position).magnitude, 3);

        // colend5 and Endconvo hide the car and convo groups, and Callthetanks shows tanks.
        Do("enter colend5;enter Endconvo;enter Callthetanks");
        Assert.False(Find("car group").activeSelf);
        Assert.False(Find("convo group").activeSelf);
        Assert.True(game.tanks.activeSelf);
    }

    /// <summary>
    /// Each sound zone enables the AudioSource of one levels entry, whatever level is being played;
    /// Scene starts every one of them disabled.
    /// </summary>
    [Theory]
    [InlineData("SoundAlertL1", 0)]
    [InlineData("SoundAlertL2", 1)]
    [InlineData("SoundAlertL3", 2)]
    [InlineData("SOUNDALERT", 6)]
    [InlineData("LEVEL8SOUND", 7)]
    public void LevelSoundStartsInItsZone(string zone, int level)
    {
        Play(3, "enter " + zone);

        Assert.True(game.levels[level].GetComponent<AudioSource>().enabled);
    }

    /// <summary>
    /// On level 8, the launcher handover shows launchers and rcc1, hides Launcher, and resets the
    /// RocketLauncher's drag to 0.05. On level 10, the turret handover shows Turret and hides
    /// Turretcam and firetank.
    /// </summary>
    [Fact]
    public void LauncherAndTurretModesHandBackTheVehicle()
    {
        Play(8, "enter Level9(1);press Changejeep;enter Level9(2);press invoking;wait 2");
        Assert.True(game.launchers.activeSelf);
        Assert.False(game.Launcher.activeSelf);
        Assert.True(game.rcc1.activeSelf);
        Assert.Equal(0.05f, game.RocketLauncher.GetComponent<Rigidbody>().drag);

        Play(10, "press Changetotank;enter Level11(2);press reactivating firetank;wait 2");
        Assert.True(game.Turret.activeSelf);
        Assert.False(game.Turretcam.activeSelf);
        Assert.False(game.firetank.activeSelf);
        Assert.Equal(0.05f, game.Tank.GetComponent<Rigidbody>().drag);

        // isKinematic is forced on by hand first, so that "kinematic" can be seen turning it off.
        game.MiniTank.GetComponent<Rigidbody>().isKinematic = true;
        Do("press kinematic");
        Assert.False(game.MiniTank.GetComponent<Rigidbody>().isKinematic);
    }

    /// <summary>
    /// After time2, five seconds pass without the display moving from the start's 04:59. Time1
    /// resumes the countdown, so one second gives 04:58. next stores Mainmenu 1 and loads scene 0.
    /// </summary>
    [Fact]
    public void PauseResumeAndMainMenu()
    {
        Play(2, "press time2;wait 5");
        Assert.Equal("04:59", game.TimeDisplay.text);

        Do("press Time1;wait 1");
        Assert.Equal("04:58", game.TimeDisplay.text);

        Do("press next");
        Assert.Equal(1, PlayerPrefs.GetInt("Mainmenu"));
        Assert.Equal(0, Application.loadedLevel.Value);
    }

    /// <summary>
    /// HealpMe shows Helper on level 1 as well, not only on the first play of level 0.
    /// </summary>
    [Fact]
    public void HelpShowsThePanel()
    {
        Play(1, "press HealpMe");

        Assert.True(game.Helper.activeSelf);
    }
}
