/*
 * Pauses and resumes the game on Escape. Update polls the key every frame, but only while the
 * GameOverController and FinishStatsController on the same object report neither game over nor
 * finish. Pausing sets the time scale to zero and shows the menu taken from PauseMenuComponents
 * with a free cursor, and unpausing reverses both.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PauseMenuController : MonoBehaviour
{
    [Header("Usefull Variables")]
    private bool isPaused;
    private bool isGameOver;
    private bool isFinished;

    [Header("References")]
    private GameObject _PauseMenu;
    private FirstPersonController playerController;
    private PauseMenuComponents pauseMenuComponents;
    private FinishStatsController finishStatsController;
    private GameOverController gameOverController;

    // Start is called before the first frame update
    void Start()
    {
        playerController = GetComponent<FirstPersonController>();
        pauseMenuComponents = FindObjectOfType<PauseMenuComponents>();
        finishStatsController = GetComponent<FinishStatsController>();
        gameOverController = GetComponent<GameOverController>();
        _PauseMenu = pauseMenuComponents.GetPauseMenu();
        // Starts unpaused by hiding the menu, locking the cursor and letting the camera turn,
        // without touching the time scale.
        togglePause(false);
    }

    // Update is called once per frame
    void Update()
    {
        isGameOver = gameOverController.IsGameOver();
        isFinished = finishStatsController.IsFinished();
        // Once either flag is true, Escape does nothing.
        if (isGameOver == false && isFinished == false)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (isPaused)
                {
                    Unpause();
                }
                else
                {
                    Pause();
                }
            }
        }
    }

    public void Pause()
    {
        // At zero, Time.deltaTime becomes zero and WaitForSeconds coroutines stall until Unpause
        // sets the scale back to 1.
        Time.timeScale = 0;
        togglePause(true);
        isPaused = true;
    }

    public void Unpause()
    {
        Time.timeScale = 1;
        togglePause(false);
        isPaused = false;
    }

    public void togglePause(bool enable)
    {
        _PauseMenu.SetActive(enable);
        Cursor.lockState = enable ? CursorLockMode.None : CursorLockMode.Locked;
        Cursor.visible = enable;
        playerController.rotateCamera = !enable;
    }

    public bool IsPaused()
    {
        return isPaused;
    }
}
