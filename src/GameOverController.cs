/*
 * Runs the player's game-over sequence. Start hides the screen taken from GameOverComponents and
 * locks the cursor. A later call to toggleGameOverScreen(true) frees the cursor, stops camera
 * rotation and sets the flag that PauseMenuController polls. It then shows the screen after three
 * seconds and loads MainMenu three seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverController : MonoBehaviour
{
    private bool isGameOver;

    [Header("References")]
    private GameObject GameOverScreen;

    private FirstPersonController playerController;
    private GameOverComponents gameOverComponents;

    // Start is called before the first frame update 
    void Start()
    {
        playerController = GetComponent<FirstPersonController>();
        gameOverComponents = FindObjectOfType<GameOverComponents>();
        GameOverScreen = gameOverComponents.GetGameOverScreen();
        GameOverScreen.SetActive(false);
        // With false, the coroutine only locks and hides the cursor and lets the camera turn, and
        // the game-over flag stays unset.
        StartCoroutine(toggleGameOverScreen(false));
    }

    public IEnumerator toggleGameOverScreen(bool enable)
    {
        Cursor.lockState = enable ? CursorLockMode.None : CursorLockMode.Locked;
        Cursor.visible = enable;
        playerController.rotateCamera = !enable;

        if (enable == true)
        {
            isGameOver = true;
            yield return new WaitForSeconds(3);
            GameOverScreen.SetActive(enable);
            StartCoroutine(loadScene());
        }
    }

    public IEnumerator loadScene()
    {
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("MainMenu");
    }

    public bool IsGameOver()
    {
        return isGameOver;
    }
}
