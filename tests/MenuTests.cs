using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void LevelButtonLoadsItsScene()
    {
        var button = new GameObject("Level 1");
        button.AddComponent<Level>().levelname = "Level1";
        Engine.Click(button);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }
}
