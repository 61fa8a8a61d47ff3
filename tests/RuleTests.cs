/*
 * Checks the conditions inside GameManager that decide the outcome of a play: the first-play help
 * flag, a countdown ending after a win, the camera path picked for each vehicle, the mine's
 * delayed fail, the missile zones and the conditions that hold turret and rocket fire. Each test
 * plays levels through the shared SceneTest helpers and asserts only on scene objects.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the game's play rests on.
public class RuleTests : SceneTest
{
    /// <summary>
    /// PlayerPrefs is cleared only when the test class is constructed, so the second Play sees what
    /// the first one stored and must no longer show Helper.
    /// </summary>
    [Fact]
    public void HelpPanelShowsOnlyOnTheFirstPlayOfLevel0()
    {
        Play(0);
        Assert.True(game.Helper.activeSelf);

        Play(0);
        Assert.False(game.Helper.activeSelf);
    }

    [Fact]
    public void CountdownEndingOnceCompleteShowsNoFail()
    {
        // LevelComplete is shown by hand before any time passes. After one second the display
        // reads 00:00 and GameController is gone, yet the fail panel stays hidden and the pause
        // panel stays shown.
        game = Scene.Load(2, 300);
        game.LevelComplete.SetActive(true);
        Do("wait 1");

        Assert.Equal("00:00", game.TimeDisplay.text);
        Assert.Null(GameObject.FindGameObjectWithTag("GameController"));
        Assert.False(game.LevelFailed.activeSelf);
        Assert.True(UI.instance.PausePanel.activeSelf);
    }

    /// <summary>
    /// The expected path index follows the vehicle that is driven after the optional change. For
    /// example, level 8 after Changejeep expects path 3, and level 10 after Changetotank expects
    /// path 6.
    /// </summary>
    [Theory]
    [InlineData(0, "", 5)]
    [InlineData(5, "", 0)]
    [InlineData(4, "", 1)]
    [InlineData(3, "", 2)]
    [InlineData(8, "press Changejeep", 3)]
    [InlineData(2, "", 4)]
    [InlineData(10, "press Changetotank", 6)]
    public void CinematicCameraTakesTheDrivenVehiclesPath(int level, string change, int path)
    {
        // With an empty change the command string starts with ";", and Do skips the resulting
        // empty command.
        Play(level, change + ";press cammove");

        Assert.True(game.Cam.activeSelf);
        Assert.Same(game.waypoint[path], game.Cam.GetComponent<SWS.splineMove>().pathContainer);
    }

    [Fact]
    public void MineBlowsUpTheMiniTankThenFailsTwoSecondsLater()
    {
        // The mine sets the MiniTank's mass to 50, disables its controller and gives body the
        // explosion texture. Two seconds later the level fails and the mass is back at 1750.
        Play(5, "enter mine seeker");
        Assert.True(Mines.instance.explosion.activeSelf);
        Assert.Equal(50, game.MiniTank.GetComponent<Rigidbody>().mass);
        Assert.False(game.MiniTank.GetComponent<RCC_CarControllerV3>().enabled);
        Assert.Same(Mines.instance.explose, game.body.GetComponent<Renderer>().material.mainTexture);
        Assert.False(game.LevelFailed.activeSelf);

        Do("wait 2");
        Assert.True(game.LevelFailed.activeSelf);
        Assert.Equal(1750, game.MiniTank.GetComponent<Rigidbody>().mass);
    }

    [Fact]
    public void LeavingAMissileAlertZoneStopsThatSoldiersFire()
    {
        // Of the two zones entered after the exit, only the second soldier's missile ends up
        // shown.
        Play(3, "exit MissileAlert1;enter MissileAlert1;enter MissileAlert2");

        Assert.False(game.RocketSolider1.GetComponent<Weapon>().missile.activeSelf);
        Assert.True(game.RocketSolider2.GetComponent<Weapon>().missile.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ShouldfireHoldsTheTankTurrets(bool hold)
    {
        Play(10);
        // shouldfire is set on the driven vehicle's GameManager before atack1wait runs. Scene
        // shares the same field values across managers, but this bool is changed on that component
        // only.
        Scene.Driven().GetComponent<GameManager>().shouldfire = hold;
        Do("press atack1wait;wait 3");

        Assert.Equal(!hold, game.tank11bturret.GetComponent<Weapon>().missile.activeSelf);
    }

    [Fact]
    public void RocketsFireOnlyWhileTheirLevelIsShown()
    {
        // rockets3 is parented under levels[10], which stays hidden on level 3, so its missile
        // stays hidden.
        Play(3, "press attackwait2;wait 3");

        Assert.False(game.rockets3.GetComponent<Weapon>().missile.activeSelf);
    }
}
