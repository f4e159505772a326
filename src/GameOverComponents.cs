using UnityEngine;

/// <summary>
/// Holds the game-over screen set in the inspector.
/// </summary>
public class GameOverComponents : MonoBehaviour
{
    public GameObject GameOverScreen;

    public GameObject GetGameOverScreen()
    {
        return GameOverScreen;
    }
}
