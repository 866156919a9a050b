/*
 * Makes an object follow the pointer and snaps it back to where the drag began on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class DragingScript : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    Vector2 startPosition;



    public void OnBeginDrag(PointerEventData eventData)
    {
        startPosition = transform.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {

        // startPosition is a Vector2, so the restored z position is always 0.
        transform.position = startPosition;
    }

}
