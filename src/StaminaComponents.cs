/*
 * Holds the stamina bar's object, fill image and canvas group, assigned in the Inspector, and
 * hands them out through getters.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaminaComponents : MonoBehaviour
{
    public GameObject Stamina;
    public Image StaminaSlider;
    public CanvasGroup StaminaBarCanvasGroup;

    public GameObject GetStamina()
    {
        return Stamina;
    }

    public Image GetStaminaSlider()
    {
        return StaminaSlider;
    }

    public CanvasGroup GetCanvasGroup()
    {
        return StaminaBarCanvasGroup;
    }
}
