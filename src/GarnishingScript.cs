/*
 * Runs the garnishing and eating screen. Start launches W8, which after 8 seconds shows the eat-up
 * button and requests an interstitial ad from AdsInappManager. EatUP_BTN toggles EATup, and while
 * EATup is set, Update places a BITE under BITEPOS at each left-button release. Button_fwd and
 * Button_BACK cycle a single visible entry of BAR_BTN through barIndex. Container_BTNs turns
 * garnish objects in Container_object on or off by button number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class GarnishingScript : MonoBehaviour
{
    public GameObject CONTAINER;
    public GameObject Garnishing_MAIN;
    public GameObject BITEPOS;
    public GameObject BITE;
    public GameObject EATUPBTN_PRESS;
    public GameObject replay_BTN;
    public GameObject MORE_BTN;
    public GameObject[] BAR_BTN;
    public GameObject[] Container_object;
    public Sprite[] Garnishing_things;
    GameObject GO;
    bool EATup;
    int barIndex;

    private void Update()
    {
        // Bites are added on button release rather than press, so one click gives one bite;
        // parenting after Instantiate keeps the spawned world position.
        if(Input.GetMouseButtonUp(0) == true && EATup == true)
        {
            GameObject.Find("EATsound").GetComponent<AudioSource>().Play();
            GO = Instantiate(BITE, Input.mousePosition, Quaternion.identity) ;
            GO.transform.parent = BITEPOS.transform;
           
        }



    }



    void Start()
    {

      
        StartCoroutine(W8());
       




    }



    IEnumerator W8()
    {
        yield return new WaitForSeconds(8f);
        EATUPBTN_PRESS.SetActive(true);
        GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
    }




    public void EatUP_BTN()
    {


        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
      

        replay_BTN.SetActive(true);
        MORE_BTN.SetActive(false);

       

        // Each press flips EATup, so a second press stops bite placement; the replay button is
        // shown either way.
        if (EATup == false)
        {
            EATup = true;
        }
        else
        {
            EATup = false;
        }
        
        
      
    }



    public void Button_fwd()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();

        // The current entry is hidden first, so only the newly shown neighbour stays active.
        BAR_BTN[barIndex].SetActive(false);

        barIndex = barIndex + 1;

        // Wrap-around relies on the index exception. With three entries and barIndex 2, the index
        // becomes 3, the access throws, and barIndex resets to 0.
        try
        {

            BAR_BTN[barIndex].SetActive(true);
        }
        catch (System.IndexOutOfRangeException)
        {
            barIndex = 0;
            BAR_BTN[barIndex].SetActive(true);
        }
    }


    public void Button_BACK()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();


        BAR_BTN[barIndex].SetActive(false);
        barIndex = barIndex - 1;
        // Stepping back from 0 gives -1, which throws and jumps to 13, so wrapping backward needs
        // BAR_BTN to hold at least 14 entries.
        try
        {
            BAR_BTN[barIndex].SetActive(true);

        }
        catch (System.IndexOutOfRangeException)
        {
            barIndex = 13;
            BAR_BTN[barIndex].SetActive(true);
        }
    }


    public void CONTAINERBACK_BTN()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().Small_BTNs();
        Garnishing_MAIN.GetComponent<Animation>().Play("ContainerCAMEAnimation");
    }
    public void Container_BTNs(int a)
    {

        GameObject.Find("SoundManager").GetComponent<SoundManager>().magic_sprinkle();

        // Numbers below 12 each switch on one garnish and never switch it off, so garnishes add
        // up; a negative number would index out of range.
        if (a < 12)
        {
            Container_object[a].SetActive(true);

        }
        else if (a == 19)
        {
            // Number 19 enables slot 15 and plays the container animation without touching the
            // shared slots.
            Container_object[15].SetActive(true);

            CONTAINER.GetComponent<Animation>().Play("ContainerAnimation");
        }
        else
        {
            // Numbers 12 to 18 share slots 12, 13 and 14, showing one and hiding the other two.
            // Numbers 12 to 16 reuse slot 12 with sprite Garnishing_things[a - 12], so 14 shows
            // Garnishing_things[2]; 17 shows slot 13 and 18 shows slot 14. Numbers above 19 only
            // play the sound.
            switch (a)
            {
                case 12:
                    Container_object[12].SetActive(true);
                    Container_object[13].SetActive(false);
                    Container_object[14].SetActive(false);

                    Container_object[12].GetComponent<Image>().sprite = Garnishing_things[0];

                    break;
                case 13:
                    Container_object[12].SetActive(true);
                    Container_object[13].SetActive(false);
                    Container_object[14].SetActive(false);
                    Container_object[12].GetComponent<Image>().sprite = Garnishing_things[1];

                    break;
                case 14:
                    Container_object[12].SetActive(true);
                    Container_object[13].SetActive(false);
                    Container_object[14].SetActive(false);
                    Container_object[12].GetComponent<Image>().sprite = Garnishing_things[2];

                    break;
                case 15:
                    Container_object[12].SetActive(true);
                    Container_object[13].SetActive(false);
                    Container_object[14].SetActive(false);
                    Container_object[12].GetComponent<Image>().sprite = Garnishing_things[3];

                    break;
                case 16:
                    Container_object[12].SetActive(true);
                    Container_object[13].SetActive(false);
                    Container_object[14].SetActive(false);
                    Container_object[12].GetComponent<Image>().sprite = Garnishing_things[4];

                    break;
                case 17:
                    Container_object[12].SetActive(false);
                    Container_object[13].SetActive(true);
                    Container_object[14].SetActive(false);
                    break;
                case 18:
                    Container_object[12].SetActive(false);
                    Container_object[13].SetActive(false);
                    Container_object[14].SetActive(true);
                    break;
            }
        }
    }
}
