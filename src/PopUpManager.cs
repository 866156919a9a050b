using UnityEngine;

/// <summary>
/// The menu's popups; the back key opens the quit popup.
/// </summary>
public class PopUpManager : MonoBehaviour {

    public GameObject quitPopup;

    public void displayApplicationQuitPopup()
    {
        quitPopup.SetActive(true);
    }
}
