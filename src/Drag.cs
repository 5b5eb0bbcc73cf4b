/*
 * Lets a UI element be dragged: each drag event shifts the target's anchored position by the
 * pointer delta, and pressing brings it to the front.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Drag : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    public RectTransform drag;
    public void OnDrag (PointerEventData eventData)
    {
        drag.anchoredPosition += eventData.delta;
    }

    public void OnPointerDown (PointerEventData eventData)
    {
        drag.SetAsLastSibling ();
    }

    public void OnPointerUp (PointerEventData eventData)
    {
    }
}
