/*
 * Runs a drag-and-drop recipe sequence through 2D trigger contacts between a dropped object and a
 * target carrying this script. Progress is held in tags, in which objects carry DragingScript or
 * ToppingScript, and in which child images are enabled. Each finished step strips dragging from
 * the used ingredient, then adds DragingScript to the next ingredient and ToppingScript to the
 * next target by GameObject name while moving the hand hints. Matching tags, drops on the bowl,
 * and spoon drops on an oven-tagged target are handled in three branches, and delayed bowl steps
 * run in W8.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ToppingScript : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D col)
    {
        // A tag match means the right ingredient reached this target: the step completes, then the
        // switch below arms the next one.
        if (this.tag == col.tag) {
            col.GetComponent<Animation>().Play();
            // Targets tagged Sugar or Eggs are kept but retagged to oven and CHOCO with their
            // ToppingScript removed, so a ToppingScript added to them later accepts a drop with
            // the new tag; any other matched target is destroyed.
            if (col.tag == "Sugar") {
                this.tag = "oven";
                // Destroy is deferred to the end of the frame, so the rest of this call, including
                // the switch, still runs.
                Destroy(this.GetComponent<ToppingScript>());
            }
            else if (col.tag == "Eggs") {
                this.tag = "CHOCO";
                Destroy(this.GetComponent<ToppingScript>());

            } else {
                Destroy(this.gameObject);
            }
            // The used ingredient can no longer be dragged.
            Destroy(col.GetComponent<DragingScript>());
            // Switches on the ingredient's tag, which the retagging above does not change, to arm
            // the next step by object name.
            switch (col.tag) {
                // Sugar is followed by the eggs: the hint points at them, Eggs (1) becomes
                // draggable and Eggs_ (1) becomes a target.
                case "Sugar":
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("EggForToppingAnimation");
                    GameObject.Find("Eggs (1)").AddComponent<DragingScript>();
                    GameObject.Find("Eggs_ (1)").AddComponent<ToppingScript>();
                    break;
                case "Eggs":
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("BUtterForToppingAnimation");
                    GameObject.Find("Butter (1)").AddComponent<DragingScript>();
                    GameObject.Find("Butter_ (1)").AddComponent<ToppingScript>();
                    break;
                // Butter ends the pointing hints: the point hand is hidden and stopped, the drag
                // hand shown, and Sugar (2) is armed toward the bowl.
                case "Butter":
                    GameObject.Find("HANDPOINTOUT").GetComponent<Image>().enabled = false;
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("SugerForToppingAnimation");
                    GameObject.Find("Sugar (2)").AddComponent<DragingScript>();
                    GameObject.Find("bowl (1)").AddComponent<ToppingScript>();
                    break;
                // After milk, Eggs_ (1) becomes a target again and one of two jars is armed.
                case "MILK":
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Play("ChoCoForToppingAnimation");
                    GameObject.Find("Eggs_ (1)").AddComponent<ToppingScript>();
                    // A "renrevik" value of 1 selects the chocolate syrup. Any other value,
                    // including an unset key (0), selects the essence jar. The bowl branch and W8
                    // must use the same rule.
                    if (PlayerPrefs.GetInt("renrevik") == 1)
                    {
                        GameObject.Find("Chocholate syrup (1)").AddComponent<DragingScript>();
                    }
                    else
                    {
                        GameObject.Find("Essence Jar (1)").AddComponent<DragingScript>();
                    }
                    break;
                // After the jar, the milk bottle is armed toward the bowl with the drag hint.
                case "CHOCO":
                    GameObject.Find("HANDPOINTOUT").GetComponent<Image>().enabled = false;
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("MILKFORTOPiNGAnimation");
                    GameObject.Find("Milk Bottle (1)").AddComponent<DragingScript>();
                    GameObject.Find("bowl (1)").AddComponent<ToppingScript>();
                    break;
                // The oven step arms the bowl and shows the spoon, then gives the ingredient this
                // script; since its tag is oven, later drops of other-tagged objects on it reach
                // the oven branch below.
                case "oven":
                    GameObject.Find("HANDPOINTOUT").GetComponent<Image>().enabled = false;
                    GameObject.Find("HANDPOINTOUT").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("CHAMCHAtocakeTOPAnimation");
                    GameObject.Find("bowl (1)").AddComponent<ToppingScript>();
                    GameObject.Find("Topping").GetComponent<Animation>().Play("SPOONCAMEAnimation");
                    col.gameObject.AddComponent<ToppingScript>();
                    break;

            }

        }else if (this.tag == "bowl")
        {
            // Drops on the bowl need no tag match; the bowl keeps its script, and every dropped
            // object loses its dragging whatever its tag.
            Destroy(col.GetComponent<DragingScript>());
            switch (col.tag)
            {
                // Sugar into the bowl: collision sound, pour animation and a press hint; the eggs
                // button is enabled later by W8(1).
                case "Sugar":
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("Topping").GetComponent<Animation>().Play("SugerAnimation");
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = false; 
                    GameObject.Find("HANDPRESS").GetComponent<Image>().enabled = true;
                    GameObject.Find("HANDPRESS").GetComponent<Animation>().Play("EGGsAnimation");
                    StartCoroutine(W8(1));
                    break;
                // Milk: the drop sound starts after its own 0.5 s delay, and W8(2) arms the next
                // jar after 4.4 s.
                case "MILK":
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = false; 
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().JUiceDrop();
                    GameObject.Find("Topping").GetComponent<Animation>().Play("MILKtoBOWl Animation");
                    StartCoroutine(W8(2));
                    break;
                case "CHOCO":
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().COllieds_with_bowl();
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = false;
                    // Plays the bowl animation for whichever jar W8(2) or the MILK case armed,
                    // using the same renrevik test.
                    if (PlayerPrefs.GetInt("renrevik") == 1)
                    {
                        GameObject.Find("Topping").GetComponent<Animation>().Play("ChocholateBOWLAnimation");
                    }
                    else
                    {
                        GameObject.Find("Topping").GetComponent<Animation>().Play("Essence_JarBOWLAnimation");
                    }
                    break;
                // Dipping the spoon fills it only while cake_'s child at index 4 is hidden, so
                // once that image shows the spoon stays empty.
                case "CHAMCHA":
                    GameObject.Find("HANDDRAG").GetComponent<Animation>().Stop();
                    GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = false;
                    if (!GameObject.Find("cake_").transform.GetChild(4).GetComponent<Image>().enabled)
                    {
                        GameObject.Find("SoundManager").GetComponent<SoundManager>().chamcha_CAMEOUTs();
                        // The spoon's first child image marks it as loaded; the oven branch reads
                        // and clears it.
                        col.transform.GetChild(0).GetComponent<Image>().enabled = true;
                    }
                    break;


            }
        }
        else if(this.tag == "oven"){
            // The stages advance child 2, then 3, then 4 in hierarchy order; each stage needs the
            // spoon loaded from the bowl (the collider's first child image) and empties it.
            // Reordering these children changes the sequence.
            if (!this.transform.GetChild(2).GetComponent<Image>().enabled && !this.transform.GetChild(3).GetComponent<Image>().enabled && col.transform.GetChild(0).GetComponent<Image>().enabled)
            {
                // A spoon with an empty first child fails all three tests and changes nothing;
                // after the last stage children 2 and 3 are both hidden, so the first test matches
                // again whenever a loaded spoon arrives.
                GameObject.Find("SoundManager").GetComponent<SoundManager>().chamcha_CAMEOUTs();
                col.transform.GetChild(0).GetComponent<Image>().enabled = false;
                this.transform.GetChild(2).GetComponent<Image>().enabled = true;
            }
            else if (this.transform.GetChild(2).GetComponent<Image>().enabled && col.transform.GetChild(0).GetComponent<Image>().enabled)
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().chamcha_CAMEOUTs();
                this.transform.GetChild(2).GetComponent<Image>().enabled = false;
                this.transform.GetChild(3).GetComponent<Image>().enabled = true;
                col.transform.GetChild(0).GetComponent<Image>().enabled = false;
            }
            else if (this.transform.GetChild(3).GetComponent<Image>().enabled && col.transform.GetChild(0).GetComponent<Image>().enabled)
            {
                GameObject.Find("SoundManager").GetComponent<SoundManager>().chamcha_CAMEOUTs();
                this.transform.GetChild(3).GetComponent<Image>().enabled = false;
                this.transform.GetChild(4).GetComponent<Image>().enabled = true;
                col.transform.GetChild(0).GetComponent<Image>().enabled = false;
            }

        }
    }

    /// <summary>
    /// Delayed follow-ups for the bowl. Case 1 makes the Eggs button interactable after 1.3 s. Case
    /// 2, after 4.4 s, shows the drag hint and arms the ingredient chosen by "renrevik". Other
    /// values do nothing.
    /// </summary>
    IEnumerator W8(int a)
    {
        // Started from the bowl branch, so it runs on the bowl's ToppingScript and stops if that
        // component or its object is destroyed first.
        switch (a)
        {
            case 1:
                yield return new WaitForSeconds(1.3f);
                GameObject.Find("Eggs (1)").GetComponent<Button>().interactable = true;
                break;
            case 2:
                yield return new WaitForSeconds(4.4f);
                // Shows the drag hint again, which the MILK bowl case hid.
                GameObject.Find("HANDDRAG").GetComponent<Image>().enabled = true;
                GameObject.Find("HANDDRAG").GetComponent<Animation>().Play("CHOCOforDragingAnimation");
                if (PlayerPrefs.GetInt("renrevik") == 1)
                {
                    GameObject.Find("Chocholate syrup (1)").AddComponent<DragingScript>();
                }
                else
                {
                    GameObject.Find("Essence Jar (1)").AddComponent<DragingScript>();
                }
                break;
        }
    }
}
