using UnityEngine;

/// <summary>
/// The Play button of the main menu.
/// </summary>
public class MainMenu_PlayController : MonoBehaviour
{
}
