/*
 * Lets a UI item follow the pointer; on release, if the fifth child of cake has its Image enabled,
 * it plays its own animation and calls MainGameScript.NXT_PANEL(3).
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class DragScript : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{

   

    public void OnBeginDrag(PointerEventData eventData)
    {
      
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // When that Image is off, the item stays where it was dropped.
        if (cake.transform.GetChild(4).GetComponent<Image>().enabled)
        {
            GetComponent<Animation>().Play();
           
            GameObject.Find("MainGameManager").GetComponent<MainGameScript>().NXT_PANEL(3);

        }

    }



    public GameObject cake;



}
