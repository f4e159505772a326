using UnityEngine;

/// <summary>
/// The player's controller. The pause menu and the game-over screen turn camera rotation off while
/// they are shown.
/// </summary>
public class FirstPersonController : MonoBehaviour
{
    public bool rotateCamera = true;
}
