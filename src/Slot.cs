using UnityEngine;

/// <summary>
/// One slot of the inventory or the hotbar.
/// </summary>
public class Slot : MonoBehaviour
{
}
