/*
 * Drives the pause menu, the game-over screen and the HUD through GameScene. Most tests build a 4
 * by 4 maze from seed 3 and run 3.5 seconds so the player exists. They then press Escape for
 * single frames or click buttons, and check time scale, cursor, panels and the scene or quit
 * requests recorded in Engine. Each build resets Engine's shared static state first.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    static GameScene Spawned()
    {
        GameScene scene = GameScene.Build(4, 4, 3, false);
        Engine.Run(3.5f);
        return scene;
    }

    static void Escape()
    {
        Engine.Press(KeyCode.Escape);
        // One frame, so the press is seen as a key-down exactly once.
        Engine.Frame(Engine.Step);
    }

    /// <summary>
    /// Paused means time scale 0, the panel shown, the cursor free and visible, and camera rotation
    /// off. Unpaused is the reverse, with the cursor locked.
    /// </summary>
    static void AssertPaused(GameScene scene, bool paused)
    {
        Assert.Equal(paused ? 0 : 1, Time.timeScale);
        Assert.Equal(paused, scene.PausePanel.activeSelf);
        Assert.Equal(paused ? CursorLockMode.None : CursorLockMode.Locked, Cursor.lockState);
        Assert.Equal(paused, Cursor.visible);
        Assert.Equal(!paused, scene.Player.GetComponent<FirstPersonController>().rotateCamera);
    }

    [Fact]
    public void EscapeAndResumeTogglePauseUntilThePlayerReachesTheExit()
    {
        GameScene scene = Spawned();
        AssertPaused(scene, false);
        Escape();
        AssertPaused(scene, true);
        Escape();
        AssertPaused(scene, false);
        // Escape opens the menu again so that Resume has a shown panel to be clicked on.
        Escape();
        Assert.True(scene.Click("Resume"));
        AssertPaused(scene, false);

        // Once the exit is reached, Escape no longer pauses.
        GameScene.Enter(scene.Player, scene.Exit);
        Escape();
        AssertPaused(scene, false);
    }

    [Fact]
    public void MainMenuAsksForItsSceneAndToDesktopAsksToQuit()
    {
        GameScene scene = Spawned();
        Escape();
        Assert.True(scene.Click("MainMenu"));
        Assert.Equal("MainMenu", Engine.SceneAsked);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Engine.QuitAsked);
        Assert.True(scene.Click("ToDesktop"));
        Assert.True(Engine.QuitAsked);
    }

    [Fact]
    public void GameOverShowsItsScreenAfterThreeSecondsOfPlayAndLeavesAfterSix()
    {
        GameScene scene = Spawned();
        PauseMenuController pauseMenu = scene.Player.GetComponent<PauseMenuController>();
        scene.GameOver();
        Assert.True(scene.Player.GetComponent<GameOverController>().IsGameOver());
        Escape();
        Assert.Equal(1, Time.timeScale);
        Assert.False(scene.PausePanel.activeSelf);

        // Pausing sets the time scale to 0, so the 5 paused seconds add nothing to Time.time.
        // Scaled play then reaches 1 + 1.7 = 2.7 s, screen hidden. Next 3.1 s, shown. Then 5.7 s,
        // no scene asked. Finally 6.2 s, MainMenu asked.
        Engine.Run(1);
        pauseMenu.Pause();
        Engine.Run(5);
        pauseMenu.Unpause();
        Engine.Run(1.7f);
        Assert.False(scene.GameOverScreen.activeSelf);
        Engine.Run(0.4f);
        Assert.True(scene.GameOverScreen.activeSelf);
        Engine.Run(2.6f);
        Assert.Null(Engine.SceneAsked);
        Engine.Run(0.5f);
        Assert.Equal("MainMenu", Engine.SceneAsked);
    }

    [Fact]
    public void TheHudPutsAnotherCopyOfThePauseCanvasIntoTheSceneEachCall()
    {
        // Resets directly because no scene is built. The prefab stays out of the scene, so only
        // the two copies are found.
        Engine.Reset();
        HUD hud = new GameObject("HUD").AddComponent<HUD>();
        hud.PauseMenu = Engine.Prefab("Pause Menu").AddComponent<Canvas>();
        hud.InstantiatePauseMenu();
        hud.InstantiatePauseMenu();
        Assert.Equal(2, Object.FindObjectsOfType<Canvas>().Length);
    }
}
