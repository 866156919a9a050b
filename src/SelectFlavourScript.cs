/*
 * Handles the flavour choice for the cake stage and the topping stage. Each button stores an int
 * under the PlayerPrefs key "renrevik" and shows that stage's flavour ingredient. It then calls
 * MainGameScript.NXT_PANEL with 1 for the cake or 2 for the topping, and shows an interstitial.
 * The strawberry buttons also swap the bowl sprites and the garnishing sprite for their stage from
 * BOWLSTOBARY.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectFlavourScript : MonoBehaviour {

    public GameObject CAKE, SelectFlavour, Chocholate_syrup,Chocholate_syrup2, Essence_Jar,Essence_Jar2;
    public GameObject HAND,MAIN_MANAGER;
    public GameObject Garnishing_cake, Garnishing_topping;
    public GameObject[] bowlthings;
    public Sprite[] BOWLSTOBARY;

    public void ChchoFlvr_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().button();
        // The stored value is 0 for cake chocolate and topping strawberry, and 1 for cake
        // strawberry and topping chocolate. Save writes it at once.
        PlayerPrefs.SetInt("renrevik", 0);
        PlayerPrefs.Save();
        Chocholate_syrup.SetActive(true);
        MAIN_MANAGER.GetComponent<MainGameScript>().NXT_PANEL(1);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }
    public void ChchoFlvr_BTN2()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().button();
        PlayerPrefs.SetInt("renrevik", 1);
        PlayerPrefs.Save();


        Chocholate_syrup2.SetActive(true);
        MAIN_MANAGER.GetComponent<MainGameScript>().NXT_PANEL(2);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }
    public void StrawbrryFlvr_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().button();
        Essence_Jar.SetActive(true);
        PlayerPrefs.SetInt("renrevik", 1);
        PlayerPrefs.Save();
        // Sprites are paired by index, so BOWLSTOBARY needs at least as many entries as
        // bowlthings, and at least 13 for index 12. Stopping at 6 swaps only the cake-stage bowl
        // sprites; the topping button swaps the rest.
        for (int i = 0; i < 6; i++)
        {
           

            bowlthings[i].GetComponent<Image>().sprite = BOWLSTOBARY[i];
        }
        Essence_Jar.SetActive(true);
        // The cake garnish reuses sprite 4, the same one just given to bowlthings[4].
        Garnishing_cake.GetComponent<Image>().sprite = BOWLSTOBARY[4]; 
        MAIN_MANAGER.GetComponent<MainGameScript>().NXT_PANEL(1); 
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();


    }
    public void StrawbrryFlvr_BTN2()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().button();
        PlayerPrefs.SetInt("renrevik", 0);
        PlayerPrefs.Save();
        // Starts at 6, where the cake-stage loop stopped, and runs to the end of bowlthings.
        for (int i = 6; i <bowlthings.Length; i++)
        {
            bowlthings[i].GetComponent<Image>().sprite = BOWLSTOBARY[i];
        }

        Essence_Jar2.SetActive(true);

        // Index 12 is fixed, separate from the loop's range.
        Garnishing_topping.GetComponent<Image>().sprite = BOWLSTOBARY[12];  
        MAIN_MANAGER.GetComponent<MainGameScript>().NXT_PANEL(2);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }



}
