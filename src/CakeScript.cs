/*
 * Drives a step-by-step baking sequence through 2D trigger contacts, where each CakeScript reacts
 * by its own tag and the tag of the object dropped on it. On a matched drop it stops the dropped
 * item from dragging. It then arms the next step by adding CakeScript to a target and
 * DragingScript to the next item, and moves the HANDPOINTOUT, HANDDRAG or HANDPRESS hint. Targets
 * tagged "bowl", "BakedCake" and "oven" take separate paths that play sounds and Cake animations.
 * The bowl path schedules its follow-up through the W8 coroutine after a delay. Every lookup goes
 * by object name with GameObject.Find, which returns only active objects.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class CakeScript : MonoBehaviour {

    private void OnTriggerEnter2D(Collider2D col)
    {
      
       
            // A drop counts as a match when the dropped item carries the same tag as this target;
            // the later branches only ever see colliders whose tag differs from this object's.
            if (col.tag == this.tag)
            {
               
            
                // A plain target is used up: the dropped item plays its default animation and this
                // target object is destroyed. A BakedCake target keeps its object and only loses
                // this script, so it stops reacting to later contacts.
                if (this.tag != "BakedCake")
                {
                col.GetComponent<Animation>().Play();

                Destroy(gameObject);
            }
                else if(this.tag == "BakedCake")
                {
                Destroy(GetComponent<CakeScript>());
            }
            // Removing DragingScript from the matched item ends its drag handling, so it cannot be
            // picked up again after the match.
            Destroy(col.GetComponent<DragingScript>());
            
            // Each case arms the next step: CakeScript goes on the target whose name ends in an
            // underscore so it accepts the next drop, DragingScript goes on the matching item, and
            // the hint animation plays. For example, a matched "WheatFlour" arms "Baking Powder_"
            // and "Baking Powder", and the chain runs on through Sugar, Butter, Vanilla, Salt and
            // Eggs.
            switch (col.tag)
            {
                case "WheatFlour":

                    GameObject.Find("Baking Powder_").AddComponent<CakeScript>();
                    GameObject.Find("Baking Powder").AddComponent<DragingScript>();
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("BAKINGPOWERAnimation");

                    break;

                case "BakingPowder":


                    GameObject.Find("Sugar_").AddComponent<CakeScript>();
                    GameObject.Find("Sugar").AddComponent<DragingScript>();
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("SugarAnimation");
                    break;

                case "Sugar":


                    GameObject.Find("Butter_").AddComponent<CakeScript>();
                    GameObject.Find("Butter").AddComponent<DragingScript>();
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("BUTTerAnimation");
                    break;


                case "Butter":


                    GameObject.Find("Vanilla_").AddComponent<CakeScript>();
                    GameObject.Find("Vanilla").AddComponent<DragingScript>();
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("VanillaAnimation");

                    break;
                case "Vanilla":

                    GameObject.Find("Salt_").AddComponent<CakeScript>();
                    GameObject.Find("Salt").AddComponent<DragingScript>();
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("SALTAnimation");

                    break;
                case "Salt":

                    GameObject.Find("Eggs_").AddComponent<CakeScript>();
                    GameObject.Find("Eggs").AddComponent<DragingScript>();
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("EggsAnimation");

                    break;
                // After Eggs, the bowl becomes a drop target and Wheat Flour becomes draggable
                // again, which starts the bowl phase; the pointing hint is hidden and the drag
                // hint takes over.
                case "Eggs":

                    GameObject.Find("bowl").AddComponent<CakeScript>();
                    GameObject.Find("HANDPOINTOUT").SetActive(false);

                    GameObject.Find("Wheat Flour").AddComponent<DragingScript>();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("WHEATAnimation");

                    break;
                case "MILK":

                    // The chocolate syrup target is armed in both cases; the preference only
                    // decides which item becomes draggable.
                    GameObject.Find("Chocholate syrup_").AddComponent<CakeScript>();
                    // The "renrevik" preference picks the essence jar instead of the chocolate
                    // syrup as the next draggable item.
                    if(PlayerPrefs.GetInt("renrevik") == 1)
                    {
                    GameObject.Find("Essence Jar").AddComponent<DragingScript>();
                    }
                    else
                    {GameObject.Find("Chocholate syrup").AddComponent<DragingScript>();

                    }
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("CHOCHOLATEAnimation");

                    break;

                // CHOCO arms the bowl and the milk bottle and swaps the pointing hint for the drag
                // hint.
                case "CHOCO":
                    GameObject.Find("HANDPOINTOUT").SetActive(false);

                    GameObject.Find("bowl").AddComponent<CakeScript>();

                    GameObject.Find("Milk Bottle").AddComponent<DragingScript>();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("milkAnimation");


                    break;

                // A matched baked cake ends this stage: the pan animation plays, the pointing hint
                // is hidden and stopped, and MainGameScript.NXT_PANEL(0) is called.
                case "BakedCake":
                    GameObject.Find("Cake").GetComponent<Animation>().Play("PANovenTOtableAnimation");
                    GameObject.Find("HANDPOINTOUT").GetComponent<Image>().enabled = false;
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Stop();
                    GameObject.Find("MainGameManager").GetComponent<MainGameScript>().NXT_PANEL(0);
                    break;


            }

            


        }
       
        else if(tag == "bowl")
        {
            // On the bowl path, any differently tagged item that touches the bowl hides the drag
            // hint and loses DragingScript before the switch, so even tags without a case below
            // stop being draggable.
            GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = false;
            Destroy(col.GetComponent<DragingScript>());
            switch (col.tag)
            {
                case "WheatFlour":

                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("Cake").GetComponent<Animation>().Play("WheatBoWLAnimation");
                    
                    // The step number given to W8 picks both the delay and what it enables. For
                    // example, 1 waits 1.3 seconds and then makes Sugar draggable under the drag
                    // hint.
                    StartCoroutine(W8(1));
                    break;
                case "Sugar":

                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("Cake").GetComponent<Animation>().Play("SugerBOWLAnimation");

                    StartCoroutine(W8(2));

                    break;
                case "BakingPowder":

                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("Cake").GetComponent<Animation>().Play("BakingPowerBOWLAnimation");

                    StartCoroutine(W8(3));

                    break;
                case "Salt":

                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("Cake").GetComponent<Animation>().Play("saltBOWLAnimation");

                    StartCoroutine(W8(4));

                    break;
                case "MILK":
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().JUiceDrop();
                    // The milk bottle's BoxCollider2D is switched off so it cannot touch the bowl
                    // again during the longer 4.4-second wait of W8(5).
                    col.GetComponent<BoxCollider2D>().enabled = false;
                    GameObject.Find("Cake").GetComponent<Animation>().Play("MILkBOWLBOTTLEAnimation");

                    StartCoroutine(W8(5));

                    break;

                // CHOCO only plays the Cake animation variant chosen by the "renrevik" preference
                // and starts no W8 step, so nothing new is enabled from here.
                case "CHOCO":
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    if(PlayerPrefs.GetInt("renrevik") == 1)
                    {
                    GameObject.Find("Cake").GetComponent<Animation>().Play("Essence_JarBOWLAnimation");

                    }
                    else
                    {
                    GameObject.Find("Cake").GetComponent<Animation>().Play("ChocholateBOWLAnimation");
                    }
                    break;

            }
        }

        else if(this.tag == "BakedCake")
        {
            // This path is reached only for colliders not tagged BakedCake. Dropping the bowl
            // pours it into the pan, with the animation variant picked by "renrevik", and then
            // shows the press hint.
            Destroy(col.GetComponent<DragingScript>());
            switch (col.tag)
            {
                case "bowl":

                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = false;
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Stop();
                    if(PlayerPrefs.GetInt("renrevik") == 1)
                    {

                  
                    GameObject.Find("Cake").GetComponent<Animation>().Play("BOWLtoPAN23Animation");
                    }
                    else
                    {     GameObject.Find("Cake").GetComponent<Animation>().Play("BOWLtoPANAnimation");
                    }
                    GameObject.Find("HANDPRESS").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDPRESS").GetComponent<Animation>().Play("OVENCOLSEdoorAnimation");

                    break;

            }


        }
        else if(tag == "oven")
        {
            // The sound, the cleared pointing hint and the removal of DragingScript apply to every
            // differently tagged collider; only a BakedCake collider moves the pan into the oven.
            GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
            GameObject.Find("HANDPOINTOUT").GetComponent<Image>().enabled = false;
            GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Stop();
            Destroy(col.GetComponent<DragingScript>());
            switch (col.tag)
            {
                case "BakedCake":


                    GameObject.Find("Cake").GetComponent<Animation>().Play("PAN_toOvenAnimation");
                    GameObject.Find("HANDPRESS").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDPRESS").GetComponent<Animation>().Play("OVENCOLSEdoorAnimation");

                    break;

            }
  
        }






    }




    /// <summary>
    /// Waits a step-specific delay, then shows the next hint; cases 1, 2 and 5 also make the next
    /// item draggable. Values outside 1 to 5 match no case, so the coroutine ends at once.
    /// </summary>
    IEnumerator W8(int A)
    {
        switch (A)
        {
            case 1:
                yield return new WaitForSeconds(1.3f);
               
                GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("SUGERAnimation");

                GameObject.Find("Sugar").AddComponent<DragingScript>();
                break;
            case 2:
                yield return new WaitForSeconds(1.3f);
                
                GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("BAKINGPOWERAnimation");

                GameObject.Find("Baking Powder").AddComponent<DragingScript>();
                break;
            // Cases 3 and 4 only show the press hint and add no draggable item.
            case 3:
                yield return new WaitForSeconds(1.3f);
                

                GameObject.Find("HANDPRESS").GetComponent<Image>().enabled = true;
                GameObject.Find("HANDPRESS").GetComponent<Animation>().Play("EGGsAnimation");

                break;
            case 4:
                yield return new WaitForSeconds(2f);

               
                GameObject.Find("HANDPRESS").GetComponent<Image>().enabled = true;
                GameObject.Find("HANDPRESS").GetComponent<Animation>().Play("BUTTERAnimation");

                break;
            case 5:
                yield return new WaitForSeconds(4.4f);

               
                GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("CHOCOAnimation");

                if(PlayerPrefs.GetInt("renrevik")  == 1)
                {
                GameObject.Find("Essence Jar").AddComponent<DragingScript>();
                }
                else{
                GameObject.Find("Chocholate syrup").AddComponent<DragingScript>();
                }
                break;
        }


    }
}
