/*
 * Exposes the pause menu's objects to PauseMenuController through getters and holds the handlers
 * for its three buttons. Resume goes back through the controller, while the other two leave the
 * scene or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseMenuComponents : MonoBehaviour
{

    public GameObject Pause;
    public Image PauseBackground;
    public GameObject ResumeButton;
    public GameObject MainMenuButton;
    public GameObject ToDesktopButton;
    private PauseMenuController _pauseMenuController;

    public void Start()
    {
        // Looked up in Start, so a PauseMenuController must exist in the scene by then for Resume
        // to work.
        _pauseMenuController = FindObjectOfType<PauseMenuController>();
    }
    public GameObject GetPauseMenu()
    {
        return Pause;
    }

    public Image GetPauseBackground()
    {
        return PauseBackground;
    }

    public GameObject GetResumeButton()
    {
        return ResumeButton;
    }

    public GameObject GetMainMenuButton()
    {
        return MainMenuButton;
    }

    public GameObject GetToDesktopButton()
    {
        return ToDesktopButton;
    }

    public void Resume()
    {
        // Unpause restores the time scale, hides the menu and relocks the cursor.
        _pauseMenuController.Unpause();
    }

    public void MainMenu()
    {
        // The time scale outlives the scene load, so the pause's zero is undone first.
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }

    public void ToDesktop()
    {
        Application.Quit();
    }

}
