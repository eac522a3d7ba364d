/*
 * Checks the main menu's buttons from the start the Game base gives, and the new-scene form, whose
 * refusals come from SceneManager.CreateScene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void PlayShowsTheLevelPanel()
    {
        Run("click Play");
        Assert.False(Obj("Play panel").activeSelf);
        Assert.True(Obj("Level panel").activeSelf);
    }

    [Fact]
    public void LevelButtonLoadsItsScene()
    {
        Run("click Play", "click Level 1");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EditorButtonLoadsCreate()
    {
        Run("click Editor");
        Assert.Equal("Create", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HelpShowsTheImageAndBackHidesIt()
    {
        Run("click Help", "wait 1");
        Assert.True(Obj("Help image").GetComponent<Image>().enabled);
        Run("click Back", "wait 1");
        Assert.False(Obj("Help image").GetComponent<Image>().enabled);
    }

    [Fact]
    public void NewSceneAddsANamedSceneAndRefusesAnEmptyOrTakenName()
    {
        Run("type Name = Extra", "click New scene");
        // Two scenes: the active main scene plus Extra.
        Assert.Equal(2, SceneManager.sceneCount);
        // A taken name throws, and so does an empty one; neither refusal adds a scene.
        Assert.Throws<ArgumentException>(() => Run("click New scene"));
        Run("type Name = ");
        Assert.Throws<ArgumentException>(() => Run("click New scene"));
        Assert.Equal(2, SceneManager.sceneCount);
    }
}
