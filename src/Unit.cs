using UnityEngine;

/// <summary>
/// The enemy. A trap sets its speed to 0 while it holds the enemy.
/// </summary>
public class Unit : MonoBehaviour
{
    public static float speed = 5;
}
