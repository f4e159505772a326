using UnityEngine;

/// <summary>
/// A wall of the maze. Interior walls know the two cells they separate.
/// </summary>
public class Edge : MonoBehaviour
{
    public int CellA;
    public int CellB;

    public void InitializeEdge(int cellA, int cellB)
    {
        CellA = cellA;
        CellB = cellB;
    }

    /// <summary>
    /// Takes the wall out of the scene, which opens a passage between its two cells.
    /// </summary>
    public void ClearEdge()
    {
        Destroy(gameObject);
    }
}
