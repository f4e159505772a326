using UnityEngine;

/// <summary>
/// The maze part of the game scene, as the scene file holds it, with blank placeholders for the art.
/// </summary>
public class GameScene
{
    public MazeGenerator Maze;
    public Camera LoadingCamera;

    public static GameScene Build(int width, int depth, int seed)
    {
        Engine.Reset();
        Random.InitState(seed);
        MazeGenerator._mazeWidth = width;
        MazeGenerator._mazeDepth = depth;
        GameScene scene = new GameScene();
        scene.LoadingCamera = new GameObject("Loading Camera").AddComponent<Camera>();
        scene.Maze = new GameObject("Maze").AddComponent<MazeGenerator>();
        scene.Maze.loadingCamera = scene.LoadingCamera;
        scene.Maze.directionalLight = new GameObject("Directional Light");
        Engine.Set(scene.Maze, "_edgePrefab", Engine.Prefab("Wall").AddComponent<Edge>());
        Engine.Set(scene.Maze, "_floorPrefab", Engine.Prefab("Floor"));
        Engine.Set(scene.Maze, "_pillarPrefab", Engine.Prefab("Pillar"));
        for (int i = 1; i <= 8; i++)
            Engine.Set(scene.Maze, "_floorPrefab" + i, Engine.Prefab("Floor " + i));
        for (int i = 1; i <= 4; i++)
            Engine.Set(scene.Maze, "_edgePrefab" + i, Engine.Prefab("Wall " + i).AddComponent<Edge>());
        return scene;
    }
}
