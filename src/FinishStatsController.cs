using UnityEngine;

/// <summary>
/// Rides on the player and notes when the player reaches the exit, the trigger tagged "Finish".
/// </summary>
public class FinishStatsController : MonoBehaviour
{
    private bool isFinished;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Finish"))
        {
            isFinished = true;
        }
    }

    public bool IsFinished()
    {
        return isFinished;
    }
}
