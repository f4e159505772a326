using UnityEngine;

/// <summary>
/// The walkability grid of the maze, on a 5-unit step: node (i, j) stands at mazeOffset + (5i, 0, 5j).
/// Nodes with i and j odd are cell centres, nodes with both even are corners, and the others are
/// wall slots.
/// </summary>
public class GridMaker : MonoBehaviour
{
    public bool[,] grid;

    /// <summary>
    /// MazeGenerator calls this again once the maze is finished, so the grid shows the walls that
    /// are still standing.
    /// </summary>
    public void Awake()
    {
        MazeGenerator mazeGenerator = GetComponent<MazeGenerator>();
        grid = new bool[2 * MazeGenerator._mazeWidth + 1, 2 * MazeGenerator._mazeDepth + 1];
        for (int i = 0; i < grid.GetLength(0); i++)
        {
            for (int j = 0; j < grid.GetLength(1); j++)
            {
                grid[i, j] = i % 2 == 1 || j % 2 == 1;
            }
        }
        foreach (Edge edge in FindObjectsOfType<Edge>())
        {
            Vector3 node = edge.transform.position - mazeGenerator.mazeOffset;
            grid[Mathf.RoundToInt(node.x / 5), Mathf.RoundToInt(node.z / 5)] = false;
        }
    }
}
