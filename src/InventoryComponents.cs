using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


/// <summary>
/// Each getter returns an inspector-assigned reference without checking whether it was set.
/// </summary>
public class InventoryComponents : MonoBehaviour
{
    //Dieses Skript kann auch von allen anderen Skripten aufgerufen werden!!! (nur die Variablen haben einschränkungen durch c#)
    public List<Slot> inventorySlots = new List<Slot>();      // Stores all Slot loaded in the GameObjects
    public List<Slot> hotbarSlots = new List<Slot>();         // Stores all Slots created
    /// <summary>
    /// INVENTORY and inventory are separate fields that differ only in case, and GetINVENTORY and
    /// GetInventory return different objects.
    /// </summary>
    public GameObject INVENTORY;
    public GameObject inventory;
    public Image crosshair;                             // Assign here the crosshair Image
    public Image dragIconImage;                         // Assing here the DragIconImage
    public TMP_Text itemHoverText;                       // Assing here the ItemText in the inventory
    public Transform selectedItemImage;

    public GameObject GetInventory()
    {
        return inventory;
    }

    public GameObject GetINVENTORY()
    {
        return INVENTORY;
    }

    public Transform GetSelectedItemImage()
    {
        return selectedItemImage;
    }

    /// <summary>
    /// This returns the stored list itself, not a copy, so anything a caller adds or removes
    /// changes this component's slots.
    /// </summary>
    public List<Slot> GetInventorySlots()
    {
        return inventorySlots;
    }

    public List<Slot> GetHotbarSlots()
    {
        return hotbarSlots;
    }
    
    public Image GetCrosshair()
    {
        return crosshair;
    }

    public TMP_Text GetItemHoverText()
    {
        return itemHoverText;
    }

    public Image GetDragIconImage()
    {
        return dragIconImage;
    }
}
