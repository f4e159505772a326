/*
 * Holds the HUD canvas prefabs assigned in the Inspector, and each method creates one new copy of
 * its prefab. Calling the same method again creates another copy instead of reusing the first.
 */
using UnityEngine;

public class HUD : MonoBehaviour
{
    
    public Canvas Inventory;
    public Canvas Stamina;
    public Canvas PauseMenu;
    public Canvas FinishStats;
    public Canvas GameOverScreen;

    public void InstantiateInventory()
    {
        Instantiate(this.Inventory);
    }
    public void InstantiateStamina()
    {
        Instantiate(Stamina);
    }
    public void InstantiatePauseMenu()
    {
        Instantiate(PauseMenu);
    }
    public void InstantiateFinishStats()
    {
        Instantiate(FinishStats);
    }
    public void InstantiateGameOverScreen()
    {
        Instantiate(GameOverScreen);
    }
}
