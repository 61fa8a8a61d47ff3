/*
 * Holds the shared helpers for the test classes. Each test starts with PlayerPrefs cleared, loads
 * a level through Scene.Load with 300 seconds, and drives it with Scene.Command strings separated
 * by ";". Find looks objects up by name in Scene.Objects; Field reads a GameManager field by name
 * from the manager that Load returned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays a level the way the start does: Scene.Load, then the start's own commands.
public abstract class SceneTest
{
    /// <summary>
    /// The Car's GameManager, as returned by the latest Scene.Load.
    /// </summary>
    protected GameManager game;

    protected SceneTest()
    {
        // xUnit creates a new instance for each test, so every test starts without unlocks, flags
        // or audio settings.
        PlayerPrefs.DeleteAll();
    }

    protected void Play(int level, string commands = "")
    {
        game = Scene.Load(level, 300);
        Do(commands);
    }

    protected static void Do(string commands)
    {
        // Empty entries are skipped, so "" runs nothing and a leading, trailing or doubled ";" is
        // allowed.
        foreach (var command in commands.Split(';').Where(c => c != "")) Scene.Command(command);
    }

    protected static GameObject Find(string name)
    {
        // Takes the first object made with that name and throws if none exists. Zone objects
        // created by commands are not in this list.
        return Scene.Objects.First(o => o.name == name);
    }

    protected GameObject Field(string name)
    {
        // Reads the public GameManager field with this exact name from game.
        return (GameObject)typeof(GameManager).GetField(name).GetValue(game);
    }
}
