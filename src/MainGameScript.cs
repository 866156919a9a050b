/*
 * Runs a step-by-step cake and topping recipe scene driven by UI buttons. Ingredient handlers play
 * a sound through the SoundManager, disable the pressed item and start an animation. Most of them
 * then start W8 with a step number, which waits fixed times, enables the next item, points the
 * hint hand at it, and attaches DragingScript, CakeScript or ToppingScript to the next objects.
 * NXT_PANEL swaps the selection, cake, topping and garnishing panels behind a fade. The shared
 * flags toppingStage, firstMix and cakeBaked let one handler serve both stages, so presses must
 * come in recipe order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainGameScript : MonoBehaviour {

    /// <summary>
    /// toppingStage is false during the cake stage and true once NXT_PANEL(0) has moved on to the
    /// topping stage; most handlers branch on it to pick the cake or topping objects. cakeBaked
    /// becomes true only after the oven has baked (W8 case 6).
    /// </summary>
    bool cakeBaked , toppingStage ;
    /// <summary>
    /// Hint-hand objects used at indexes 0, 1 and 2. Steps show one either with SetActive or by
    /// enabling its Image, then play a named animation on it to point at the next ingredient.
    /// </summary>
    public GameObject[] HAND;
    /// <summary>
    /// OVEN_BTN swaps indexes 0 and 1 as the door opens and closes. Index 2 becomes interactable
    /// only when the door closes before baking, and is disabled again once baking has started.
    /// </summary>
    public GameObject[] OVENbtn;
    /// <summary>
    /// When baking starts, OVEN_BTN(2) shows entry 1 and hides entries 0 and 2.
    /// </summary>
    public GameObject[] baked_things;

    public GameObject Egg_animation,Egg_animation2, EggS , EggS2,Cake_Main , Vanilla , SALT,BUttER;
    public GameObject bowl, bowl2,MACHINEBTN,Baked_Cake, OVEN , PanPosTOTABLE,fade, Topping_main,machnineBTN2;
    public GameObject select_CAKE, select_topping, Garnishing_Main, BTNS_MAINGAME, Pause_PANEL, MUSICBanSign;
    /// <summary>
    /// firstMix is true until the first mixer press of a stage, so the next press runs the second
    /// mixer step; NXT_PANEL(0) sets it back to true for the topping stage.
    /// </summary>
    bool firstMix = true, musicOn = true;

    /// <summary>
    /// Escape plays the click, shows an interstitial and loads scene 0, from any panel or step.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();

            GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
            SceneManager.LoadScene(0);
        }
    }
    #region Next Panels
    /// <summary>
    /// Public entry so button events and SelectFlavourScript can start MAIN_W8, whose fades and
    /// waits run over several frames. a selects the panel change: 0 cake panel to topping
    /// selection, 1 cake selection to cake panel, 2 topping selection to topping panel, 3 topping
    /// panel to garnishing.
    /// </summary>
    public void NXT_PANEL(int a)
    {
        StartCoroutine(MAIN_W8(a));
    }
    /// <summary>
    /// In each case the fade is shown, then a 0.5 s wait lets it cover the screen, then the panels
    /// swap, and a second 0.5 s wait comes before the fade hides. Case 0 first waits 3 s and case 3
    /// waits 1 s, so the step that called them can play out before the fade.
    /// </summary>
    IEnumerator MAIN_W8(int a)
    {
        switch (a)
        {
            // toppingStage and firstMix must flip before the waits so that later taps already take the
            // topping branches.
            case 0:
                toppingStage = true;
                 firstMix = true;
                yield return new WaitForSeconds(3f);
                fade.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                Cake_Main.SetActive(false);
                select_topping.SetActive(true);
                BTNS_MAINGAME.SetActive(false);
                yield return new WaitForSeconds(0.5f);
                fade.SetActive(false);
                break;

            case 1:
                fade.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                Cake_Main.SetActive(true);
                select_CAKE.SetActive(false);
                BTNS_MAINGAME.SetActive(true);

                // The cake recipe starts with HAND[0] pointing at the wheat.
                HAND[0].SetActive(true);
                HAND[0].GetComponent<Animation>().Play("WHEATAnimation");
                yield return new WaitForSeconds(0.5f);
                fade.SetActive(false);
                break;

            case 2:
                fade.SetActive(true);
                yield return new WaitForSeconds(0.5f);

                Topping_main.SetActive(true);
                select_topping.SetActive(false);
                BTNS_MAINGAME.SetActive(true);

                HAND[0].GetComponent<Image>().enabled = true;
                HAND[0].GetComponent<Animation>().Play("SugerForToppingAnimation");
                yield return new WaitForSeconds(0.5f);
                fade.SetActive(false);
                break;
            case 3:
                yield return new WaitForSeconds(1f);
                fade.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                Topping_main.SetActive(false);
                Garnishing_Main.SetActive(true);
                BTNS_MAINGAME.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                fade.SetActive(false);

                break;
        }
       
    }
    IEnumerator W()
    {
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        Cake_Main.SetActive(false);
    }
    #endregion

    #region EGGS
    /// <summary>
    /// Serves both stages: toppingStage picks which egg button and egg animation are used. W8(1)
    /// then hides the animation and leads to the next ingredient for that stage.
    /// </summary>
    public void EGGs_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().EggCrack_EAT();

        HAND[2].SetActive(false);
        if (toppingStage==false)
        {
            EggS.GetComponent<Button>().interactable = false;
            Egg_animation.SetActive(true);
        }
        else
        {
            EggS2.GetComponent<Button>().interactable = false;
            Egg_animation2.SetActive(true);
        }
       
        StartCoroutine(W8(1));
    }
    #endregion
    #region VANILLA
    /// <summary>
    /// Cake stage only; this button is enabled by the cake branch of W8 case 1. W8(2) then waits
    /// 4.3 s before pointing at the salt and making it draggable.
    /// </summary>
    public void Vanilla_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();

        HAND[2].GetComponent<Image>().enabled = false;
        HAND[2].GetComponent<Animation>().Stop("VanillAAnimation");
        Vanilla.GetComponent<Button>().interactable = false;
        Cake_Main.GetComponent<Animation>().Play("VanillaBOWLAnimation");
        StartCoroutine(W8(2));
    }
    #endregion

    #region BUTTER
    /// <summary>
    /// Ends the ingredient part of a stage: W8(3) plays the butter-back animation and shows that
    /// stage's mixer button.
    /// </summary>
    public void BUTTER_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();


        HAND[2].SetActive(false);
        // Each branch disables its stage's butter button, so the butter goes in once; the topping
        // one was enabled by W8 case 1.
        if (toppingStage==false)
        {
            BUttER.GetComponent<Button>().interactable = false;
            bowl.GetComponent<Animation>().Play("ButterBOWL2Animation");

        }
        else if (toppingStage==true)
        {
            GameObject.Find("Butter (1)").GetComponent<Button>().interactable = false;

            bowl2.GetComponent<Animation>().Play("ButterBOWLAnimation");
        }
        StartCoroutine(W8(3));

    }
    #endregion
    /// <summary>
    /// A selects which step to continue. 1 follows eggs, 2 vanilla, 3 butter, 4 and 5 the two cake
    /// mixer presses, 6 the start of baking, and 7 and 8 the two topping mixer presses. Each wait
    /// is a fixed number of seconds and is not tied to the end of an animation.
    /// </summary>
    IEnumerator W8(int A)
    {

        switch (A)
        {
            // After the first cake mix, the 0.5 s and 3.48 s waits add up to 3.98 s before the
            // milk step. CakeScript moves off the bowl and onto "Milk Bottle_", and the milk
            // bottle becomes draggable.
            case 4:
                yield return new WaitForSeconds(0.5f);
                GameObject.Find("SoundManager").GetComponent<SoundManager>().MACHINE_3();


                yield return new WaitForSeconds(3.48f);
                MACHINEBTN.SetActive(false);
                HAND[0].SetActive(true);
                HAND[0].GetComponent<Animation>().Play("MILKAnimation");
                GameObject.Find("Milk Bottle").AddComponent<DragingScript>();
                GameObject.Find("Milk Bottle_").AddComponent<CakeScript>();
                Destroy(bowl.GetComponent<CakeScript>());

                break;
            // After the second cake mix, CakeScript moves from the bowl to Baked_Cake and the bowl
            // becomes draggable so it can go to the pan. HAND[2] is activated with its Image off,
            // so later steps only need to enable the Image to show it.
            case 5:
                yield return new WaitForSeconds(0.5f);
                GameObject.Find("SoundManager").GetComponent<SoundManager>().MACHINE_3();


                yield return new WaitForSeconds(4.8f);
                MACHINEBTN.SetActive(false);
                Destroy(bowl.GetComponent<CakeScript>());
                bowl.AddComponent<DragingScript>();
                Baked_Cake.AddComponent<CakeScript>();
                HAND[1].GetComponent<Image>().enabled = true;
                HAND[1].GetComponent<Animation>().Play("BOWLtoPANAnimation");
                HAND[2].SetActive(true);
                HAND[2].GetComponent<Image>().enabled = false;
                break;
            // Two seconds after baking starts, the door button comes back and the bake button
            // stays off. cakeBaked is set, which makes the next OVEN_BTN(0) take the cake out
            // instead of putting the pan in.
            case 6:

                yield return new WaitForSeconds(2f);
                GameObject.Find("SoundManager").GetComponent<SoundManager>().EAT_bite();

                HAND[2].GetComponent<Image>().enabled = true;

                HAND[2].GetComponent<Animation>().Play("OVENCOLSEdoorAnimation");
                OVENbtn[0].GetComponent<Button>().interactable = true;
                OVENbtn[2].GetComponent<Button>().interactable = false;
                cakeBaked = true;

                OVEN.transform.GetChild(0).GetComponent<Image>().enabled = false;
                break;
            // Topping version of case 4. After 4.3 s, ToppingScript moves from bowl2 to "Milk
            // Bottle_ (1)" and "Milk Bottle (1)" becomes draggable.
            case 7:
                yield return new WaitForSeconds(0.5f);
                GameObject.Find("SoundManager").GetComponent<SoundManager>().MACHINE_3();

                yield return new WaitForSeconds(3.8f);
                Destroy(bowl2.GetComponent<ToppingScript>());
                HAND[0].GetComponent<Image>().enabled = true;
                HAND[0].GetComponent<Animation>().Play("MILKFORTOppingAnimation");

                GameObject.Find("Milk Bottle (1)").AddComponent<DragingScript>();
                GameObject.Find("Milk Bottle_ (1)").AddComponent<ToppingScript>();

                break;
            // After the second topping mix, "cake_" becomes draggable and "SUGER_ (1)" takes
            // ToppingScript from bowl2.
            case 8:
                yield return new WaitForSeconds(0.5f);
                GameObject.Find("SoundManager").GetComponent<SoundManager>().MACHINE_3();

                yield return new WaitForSeconds(3.8f);
                HAND[0].GetComponent<Image>().enabled = true;
                HAND[0].GetComponent<Animation>().Play("CAKEtoTABLEAnimation");

                GameObject.Find("cake_").AddComponent<DragingScript>();
                GameObject.Find("SUGER_ (1)").AddComponent<ToppingScript>();
                Destroy(bowl2.GetComponent<ToppingScript>());
                break;
            // The cake branch leads on to vanilla. The topping branch skips vanilla and enables
            // "Butter (1)" instead, which is the button BUTTER_BTN later disables.
            case 1:
                if (toppingStage == false)
                {
                    yield return new WaitForSeconds(2f);
                    Egg_animation.SetActive(false);
                    yield return new WaitForSeconds(0.3f);

                    Cake_Main.GetComponent<Animation>().Play("EggsBOWLBACKAnimation");
                    Vanilla.GetComponent<Button>().interactable = true;
                    yield return new WaitForSeconds(0.2f);
                    HAND[2].SetActive(true);
                    HAND[2].GetComponent<Animation>().Play("VanillAAnimation");
                }
                else
                {
                    yield return new WaitForSeconds(2f);
                    Egg_animation2.SetActive(false);
                    HAND[2].SetActive(true);
                    HAND[2].GetComponent<Animation>().Play("ButterForToppingAnimation");

                    yield return new WaitForSeconds(0.3f);
                    EggS2.GetComponent<Animation>().Play("eggsBACKAnimation");
                    GameObject.Find("Butter (1)").GetComponent<Button>().interactable = true;
                }
                break;
            // SALT gets its DragingScript only here. Because the vanilla button is disabled on its
            // first press, this runs once.
            case 2:
                yield return new WaitForSeconds(4.3f);
                HAND[1].GetComponent<Image>().enabled = true;
                HAND[1].GetComponent<Animation>().Play("SALTAnimation");
                SALT.AddComponent<DragingScript>();
                break;
            // After a 1 s wait, shows the mixer button for the current stage; MACHINE_BTN
            // continues from there.
            case 3:
                yield return new WaitForSeconds(1f);

                if (toppingStage==false)
                {
                    Cake_Main.GetComponent<Animation>().Play("butterBACKAnimation");
                    yield return new WaitForSeconds(0.2f);
                    MACHINEBTN.SetActive(true);

                }

                else if (toppingStage == true)
                {
                    GameObject.Find("Butter (1)").GetComponent<Animation>().Play("BUtterBACKAnimation");
                    machnineBTN2.SetActive(true);

                }
                break;
        }
    }

    #region MachineBTN

    /// <summary>
    /// Each stage uses two presses, first then second mix; the firstMix and toppingStage pair picks
    /// one of four W8 cases (4, 5, 7, 8). Each press hides the mixer button at once, so a mix cannot
    /// be started again while one runs.
    /// </summary>
    public void MACHINE_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().MACHINE_sound();

        if (firstMix==true&&toppingStage==false)
        {
            MACHINEBTN.GetComponent<Animation>().Stop();
            MACHINEBTN.SetActive(false);
            // With toppingStage false and firstMix true, this press runs W8(4). The next press
            // finds firstMix false and runs W8(5). Nothing resets firstMix inside the cake stage.
            firstMix = false;
            Cake_Main.GetComponent<Animation>().Play("MACHNIE_1Animation");
            StartCoroutine(W8(4));
        }
        else if (firstMix == false && toppingStage == false)
        {
            MACHINEBTN.GetComponent<Animation>().Stop();
            MACHINEBTN.SetActive(false);
            Cake_Main.GetComponent<Animation>().Play("MACHNIE_2Animation");
            StartCoroutine(W8(5));
        }
        else if (firstMix == true && toppingStage == true)
        {
            machnineBTN2.GetComponent<Animation>().Stop();
            machnineBTN2.SetActive(false);
            firstMix = false;
            Topping_main.GetComponent<Animation>().Play("MACHNIE_1Animation");
            StartCoroutine(W8(7));
        }
        else if (firstMix == false && toppingStage == true)
        {
            machnineBTN2.GetComponent<Animation>().Stop();
            machnineBTN2.SetActive(false);

            Topping_main.GetComponent<Animation>().Play("MACHNIE_2Animation");
            StartCoroutine(W8(8));
        }
    }
    #endregion

    #region Oven
    /// <summary>
    /// a: 0 opens the oven door, 1 closes it, 2 starts baking. cakeBaked makes case 0 take the cake
    /// out after baking instead of putting the pan in.
    /// </summary>
    public void OVEN_BTN(int a)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().oven();

        switch (a)
        {
            // Before baking, the pan goes into the oven: CakeScript moves from Baked_Cake to OVEN.
            // After baking, these same lines run first, and then the block below replaces the hint
            // animation and moves CakeScript from OVEN to PanPosTOTABLE.
            case 0:
                HAND[2].GetComponent<Image>().enabled = false;

                HAND[0].SetActive(true);
                HAND[0].GetComponent<Animation>().Play("PANtoOVENAnimation");

                OVENbtn[0].SetActive(false);
                OVENbtn[1].SetActive(true);
                Destroy(Baked_Cake.GetComponent<CakeScript>());
                Baked_Cake.AddComponent<DragingScript>();
                OVEN.AddComponent<CakeScript>();

                if (cakeBaked==true)
                {
                    HAND[0].GetComponent<Image>().enabled = true;

                    HAND[0].GetComponent<Animation>().Play("ovenTOpanAnimation");

                    PanPosTOTABLE.SetActive(true);
                    PanPosTOTABLE.AddComponent<CakeScript>();

                    Destroy(OVEN.GetComponent<CakeScript>());
                }

                break;
            // Once baked, closing the door only swaps the door buttons back, and the bake button
            // stays disabled.
            case 1:
                OVENbtn[0].SetActive(true);
                OVENbtn[1].SetActive(false);



                if (cakeBaked==false)
                {
                    HAND[2].GetComponent<Image>().enabled = true;

                    HAND[2].GetComponent<Animation>().Play("OVENBTNforToppingAnimation");
                    OVENbtn[2].GetComponent<Button>().interactable = true;
                }
                break;
            // Both the door and bake buttons are disabled, so the oven cannot be opened during the
            // 2 s wait in W8(6); case 6 re-enables the door.
            case 2:
                HAND[2].GetComponent<Image>().enabled = false;
                OVEN.transform.GetChild(0).GetComponent<Animation>().Play();
                OVENbtn[0].GetComponent<Button>().interactable = false;
                OVENbtn[2].GetComponent<Button>().interactable = false;
                baked_things[0].SetActive(false);
                baked_things[1].SetActive(true);
                baked_things[2].SetActive(false);
                StartCoroutine(W8(6));
                break;
        }
    }
    #endregion
    #region BTNS
    /// <summary>
    /// SceneManager.LoadScene takes effect on the next frame, so the AdsInappManager lookup after
    /// it still runs in the current scene.
    /// </summary>
    public void Home_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        SceneManager.LoadScene(0);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
    }
    public void Music_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        // musicOn follows whether the MusicManager AudioSource is on; the ban sign shows when it
        // is off.
        if (musicOn==true)
        {
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = false;
            musicOn = false;
            MUSICBanSign.SetActive(true);

        }
        else
        {
            GameObject.Find("MusicManager").GetComponent<AudioSource>().enabled = true;
            musicOn = true;
            MUSICBanSign.SetActive(false);

        }
    }
    /// <summary>
    /// Only the panel is shown; Time.timeScale is not changed, so running coroutines and animations
    /// continue underneath it.
    /// </summary>
    public void Pause_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();

        Pause_PANEL.SetActive(true);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }
    public void More_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showMoreApps();


    }
    /// <summary>
    /// Hides the pause panel; nothing else was paused.
    /// </summary>
    public void Resume_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();

        Pause_PANEL.SetActive(false);

    }
    /// <summary>
    /// Reloading scene 1 makes a new MainGameScript, so toppingStage, cakeBaked and firstMix return
    /// to their initial values.
    /// </summary>
    public void Replay_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();

        SceneManager.LoadScene(1);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }
    public void Menu_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();

        SceneManager.LoadScene(0);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();

    }
    #endregion

}
