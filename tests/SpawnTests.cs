/*
 * Two xUnit tests build a scene from a 6 by 4 maze with seed-like arguments, advance the engine
 * clock with Engine.Run, then read back object positions. The first checks where the exit, traps,
 * player and optional enemy spawn, and that the GridMaker grid matches the maze walls. The second
 * checks that a trap lets the player pass but holds the enemy for about five seconds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnTests
{
    static bool OnCellCentre(Vector3 position, MazeGenerator maze)
    {
        Vector3 node = position - maze.mazeOffset;
        // Cell centres sit at 5 modulo 10 after removing the offset, so node x 15 passes while 20
        // fails.
        return node.x % 10 == 5 && node.z % 10 == 5;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EntitiesSpawnOnCellsAndTheGridMatchesTheMaze(bool enableEnemy)
    {
        GameScene scene = GameScene.Build(6, 4, 7, enableEnemy);
        Engine.Run(4.5f);

        Vector3 exit = scene.Exit.transform.position;
        Assert.True(OnCellCentre(exit, scene.Maze) && Vector3.Distance(exit, new Vector3(0, 1, 0)) > 15);
        Vector3[] traps = Object.FindObjectsOfType<Trap>().Select(trap => trap.transform.position).ToArray();
        // The test expects the first trap at (2, 1, 0), plus 4 / 2 = 2 more on distinct cell
        // centres.
        Assert.Equal(new Vector3(2, 1, 0), traps[0]);
        Assert.Equal(4 / 2, traps.Length - 1);
        Assert.Equal(4 / 2, traps.Skip(1).Where(trap => OnCellCentre(trap, scene.Maze)).Distinct().Count());
        Assert.Equal(Vector3.zero, scene.Player.transform.position);
        if (enableEnemy)
            Assert.True(OnCellCentre(scene.Enemy.transform.position, scene.Maze) && Vector3.Distance(scene.Enemy.transform.position, Vector3.zero) > 15);
        else
            Assert.Null(scene.Enemy);

        bool[,] grid = scene.Maze.GetComponent<GridMaker>().grid;
        HashSet<(int, int)> walls = MazeTests.Walls(scene.Maze);
        // Six cells across give 2 * 6 + 1 = 13 entries, and four give 2 * 4 + 1 = 9.
        Assert.Equal((13, 9), (grid.GetLength(0), grid.GetLength(1)));
        for (int i = 0; i < 13; i++)
            for (int j = 0; j < 9; j++)
                Assert.Equal(MazeTests.Open(walls, i, j), grid[i, j]);
        // All 24 cells must be reachable through open grid entries.
        Assert.Equal(6 * 4, MazeTests.CellsReached((i, j) => grid[i, j]));
    }

    [Fact]
    public void ATrapHoldsTheEnemyAndLetsThePlayerPass()
    {
        float speed = Unit.speed;
        GameScene scene = GameScene.Build(6, 4, 7, true);
        Engine.Run(4.5f);
        GameObject trap = scene.NearestTrap(scene.Enemy);

        GameScene.Enter(scene.Player, trap);
        Engine.Run(5.1f);
        Assert.Equal(Vector3.zero, scene.Player.transform.position);
        Assert.Equal(speed, Unit.speed);
        Assert.True(trap.GetComponent<MeshRenderer>().enabled);
        Assert.Contains(trap.GetComponent<Trap>(), Object.FindObjectsOfType<Trap>());

        GameScene.Enter(scene.Enemy, trap);
        Assert.Equal(trap.transform.position, scene.Enemy.transform.position);
        Assert.Equal(0, Unit.speed);
        Assert.False(trap.GetComponent<MeshRenderer>().enabled);
        // The trap survives 4.9 seconds but is gone 0.2 seconds later, when speed is restored.
        Engine.Run(4.9f);
        Assert.Contains(trap.GetComponent<Trap>(), Object.FindObjectsOfType<Trap>());
        Engine.Run(0.2f);
        Assert.DoesNotContain(trap.GetComponent<Trap>(), Object.FindObjectsOfType<Trap>());
        Assert.Equal(speed, Unit.speed);
    }
}
