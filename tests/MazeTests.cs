using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MazeTests
{
    /// <summary>The nodes of the 5-unit grid (node (i, j) at mazeOffset + (5i, 0, 5j)) on which a wall stands.</summary>
    public static HashSet<(int, int)> Walls(MazeGenerator maze) => Object.FindObjectsOfType<Edge>()
        .Select(edge => edge.transform.position - maze.mazeOffset)
        .Select(node => (Mathf.RoundToInt(node.x / 5), Mathf.RoundToInt(node.z / 5))).ToHashSet();

    /// <summary>Whether node (i, j) can be walked on: it is no corner, and no wall stands on it.</summary>
    public static bool Open(HashSet<(int, int)> walls, int i, int j) => (i % 2 == 1 || j % 2 == 1) && !walls.Contains((i, j));

    /// <summary>How many cell centres can be reached from the centre of cell 0, stepping from node to node.</summary>
    public static int CellsReached(System.Func<int, int, bool> walkable)
    {
        HashSet<(int, int)> seen = new HashSet<(int, int)> { (1, 1) };
        Queue<(int, int)> queue = new Queue<(int, int)>(seen);
        while (queue.Count > 0)
        {
            (int i, int j) = queue.Dequeue();
            foreach ((int x, int z) in new[] { (i + 1, j), (i - 1, j), (i, j + 1), (i, j - 1) })
                if (x >= 0 && z >= 0 && x <= 2 * MazeGenerator._mazeWidth && z <= 2 * MazeGenerator._mazeDepth && walkable(x, z) && seen.Add((x, z)))
                    queue.Enqueue((x, z));
        }
        return seen.Count(node => node.Item1 % 2 == 1 && node.Item2 % 2 == 1);
    }

    [Fact]
    public void GenerationLeavesAPerfectMazeUnderTheCamera()
    {
        GameScene scene = GameScene.Build(6, 4, 7, false);
        Engine.Run(1.5f);

        HashSet<(int, int)> walls = Walls(scene.Maze);
        int border = walls.Count(node => node.Item1 % 12 == 0 || node.Item2 % 8 == 0);
        Assert.Equal(2 * 6 + 2 * 4, border);
        Assert.Equal(6 * 4 - 1, 5 * 4 + 6 * 3 - (walls.Count - border));
        Assert.Equal(6 * 4, CellsReached((i, j) => Open(walls, i, j)));
        Assert.Equal(new Vector3(0, 60, 0), scene.LoadingCamera.transform.position);
        Assert.Equal(Quaternion.Euler(90, 0, 0), scene.LoadingCamera.transform.rotation);
    }

    [Fact]
    public void AMazeStartedAfterTheResetHasNoCellsNorWallsAndEnds()
    {
        GameScene scene = GameScene.Build(6, 4, 7, false);
        MazeGenerator.ResetMazeParameters();
        Engine.Run(2.5f);

        Assert.Empty(Object.FindObjectsOfType<Edge>());
        Assert.Empty(scene.Maze.generatedCells);
        // Spawning, which turns the light off first, only begins once generation has ended.
        Assert.False(scene.Maze.directionalLight.activeSelf);
    }
}
