using UnityEngine;

/// <summary>
/// The menu's cross-promotion icon: shown while the menu is open, hidden when the game starts.
/// </summary>
public class CrossPromotion : MonoBehaviour {

    public GameObject icon;

    public void showCPIcon()
    {
        icon.SetActive(true);
    }

    public void hideCPIcon()
    {
        icon.SetActive(false);
    }
}
