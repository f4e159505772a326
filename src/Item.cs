using UnityEngine;

public class Item : MonoBehaviour
{
    public Sprite icon;
    /// <summary>
    /// `new` hides Object.name, so code holding an Item reference reads this field instead of the
    /// object name.
    /// </summary>
    public new string name = "New Item";          // The name of the item  
    public string description = "New Description";          // The description of the item  
    public int currentQuantity = 1;                   // The quantity for this item. Note: Only values higher than 1 will be visible in the inventory.
    public int maxQuantity = 1;
    public int equippableItemIndex = -1;
}
