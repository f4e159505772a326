using System.Linq;
using UnityEngine;

/// <summary>
/// The game scene as the scene file holds it, built in code with blank placeholders for the art,
/// and what the host does in it: triggers, button clicks and the enemy catching the player.
/// </summary>
public class GameScene
{
    public MazeGenerator Maze;
    public SpawnEntities Spawner;
    public Camera LoadingCamera;
    public GameObject PausePanel;
    public GameObject GameOverScreen;

    public static GameScene Build(int width, int depth, int seed, bool enableEnemy)
    {
        Engine.Reset();
        Random.InitState(seed);
        // The main menu sets the size before it loads the game scene.
        MazeGenerator._mazeWidth = width;
        MazeGenerator._mazeDepth = depth;
        GameScene scene = new GameScene();
        scene.LoadingCamera = new GameObject("Loading Camera").AddComponent<Camera>();
        scene.PausePanel = new GameObject("Pause");
        scene.GameOverScreen = new GameObject("Game Over Screen");

        GameObject maze = new GameObject("Maze");
        scene.Maze = maze.AddComponent<MazeGenerator>();
        scene.Spawner = maze.AddComponent<SpawnEntities>();
        maze.AddComponent<GridMaker>();
        scene.Maze.loadingCamera = scene.LoadingCamera;
        scene.Maze.directionalLight = new GameObject("Directional Light");
        Engine.Set(scene.Maze, "_edgePrefab", Engine.Prefab("Wall").AddComponent<Edge>());
        Engine.Set(scene.Maze, "_floorPrefab", Engine.Prefab("Floor"));
        Engine.Set(scene.Maze, "_pillarPrefab", Engine.Prefab("Pillar"));
        for (int i = 1; i <= 8; i++)
            Engine.Set(scene.Maze, "_floorPrefab" + i, Engine.Prefab("Floor " + i));
        for (int i = 1; i <= 4; i++)
            Engine.Set(scene.Maze, "_edgePrefab" + i, Engine.Prefab("Wall " + i).AddComponent<Edge>());
        Engine.Set(scene.Maze, "enableEnemy", enableEnemy);

        scene.Spawner._startIndicatorPrefab = Engine.Prefab("Start Indicator");
        scene.Spawner._exitIndicatorPrefab = Trigger("Exit", "Finish");
        scene.Spawner._pickableTrap = Trigger("Trap", "Untagged");
        scene.Spawner._pickableTrap.AddComponent<Trap>().meshRenderer = scene.Spawner._pickableTrap.AddComponent<MeshRenderer>();
        scene.Spawner._enemyPrefab = Trigger("Enemy", "Enemy");
        scene.Spawner._enemyPrefab.AddComponent<Unit>();

        // The menus' components ride on the player, because each side's Start looks the other up.
        GameObject player = scene.Spawner._playerPrefab = Trigger("Player", "Player");
        player.AddComponent<FirstPersonController>();
        player.AddComponent<PauseMenuController>();
        player.AddComponent<GameOverController>();
        player.AddComponent<FinishStatsController>();
        PauseMenuComponents pauseMenu = player.AddComponent<PauseMenuComponents>();
        pauseMenu.Pause = scene.PausePanel;
        pauseMenu.ResumeButton = new GameObject("Resume");
        pauseMenu.MainMenuButton = new GameObject("MainMenu");
        pauseMenu.ToDesktopButton = new GameObject("ToDesktop");
        player.AddComponent<GameOverComponents>().GameOverScreen = scene.GameOverScreen;
        return scene;
    }

    /// <summary>A prefab with a tag and the Collider through which triggers reach it.</summary>
    static GameObject Trigger(string name, string tag)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.tag = tag;
        prefab.AddComponent<Collider>();
        return prefab;
    }

    public GameObject Player => Spawner.GetPlayerObject();

    public GameObject Enemy => Spawner.GetEnemyObject();

    public GameObject Exit => Object.FindObjectsOfType<Collider>().Select(c => c.gameObject).FirstOrDefault(o => o.CompareTag("Finish"));

    public GameObject NearestTrap(GameObject to) => Object.FindObjectsOfType<Trap>().Select(trap => trap.gameObject)
        .OrderBy(trap => Vector3.Distance(trap.transform.position, to.transform.position)).FirstOrDefault();

    /// <summary>The mover walks into the target: both objects get OnTriggerEnter with the other's Collider.</summary>
    public static void Enter(GameObject mover, GameObject target)
    {
        mover.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
        target.SendMessage("OnTriggerEnter", mover.GetComponent<Collider>());
    }

    /// <summary>Clicks a button of the pause menu while it is shown. Each button is wired to the handler of its name.</summary>
    public bool Click(string button)
    {
        PauseMenuComponents pauseMenu = Object.FindObjectOfType<PauseMenuComponents>();
        if (pauseMenu == null || !pauseMenu.GetPauseMenu().activeSelf
            || !new[] { pauseMenu.GetResumeButton(), pauseMenu.GetMainMenuButton(), pauseMenu.GetToDesktopButton() }.Any(b => b.name == button))
            return false;
        pauseMenu.gameObject.SendMessage(button);
        return true;
    }

    /// <summary>The enemy catches the player.</summary>
    public void GameOver()
    {
        GameOverController gameOver = Player.GetComponent<GameOverController>();
        gameOver.StartCoroutine(gameOver.toggleGameOverScreen(true));
    }
}
