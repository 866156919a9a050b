/*
 * Main menu behaviour: on start it restores full music volume and shows the cross-promotion icon
 * and banner; Escape (the Android back key) plays a click, shows an interstitial and opens the
 * quit popup; each button plays a click and forwards to AdsInappManager or loads the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainMenuScript : MonoBehaviour {

    void Start()
    {
        GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 1f;
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showBannerAd();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
            GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().displayApplicationQuitPopup();
        }
    }
    public void PLAY_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().button();
        // Scene 1 loads only once its stream progress is 1.0; below that, for example at 0.5, the
        // tap just plays the click.
        if (Application.GetStreamProgressForLevel(1) == 1.0f)
        {
            GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().hideCPIcon();
            // Music drops to 0.3 for the game; Start raises it back to 1 whenever the menu starts
            // again.
            GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.3f;
            SceneManager.LoadScene(1);
        }
    }


    public void Privacy_Policy()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().ShowPrivacyPolicy();
    }


    public void Rate_US()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showRateUs();

    }


    public void More()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showMoreApps();
    }
}
