using System.IO;
using System.Linq;
using UnityEngine;

// The engine's state is static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does, with a fresh data folder, and drives it by the example's commands.</summary>
public abstract class Game
{
    protected Game()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Player.Start();
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Player.Run(line);
    }

    /// <summary>The scene's object of that name, active or not.</summary>
    protected static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

    protected static bool Exists(string name) => Engine.Objects.Any(o => o.name == name);
}
