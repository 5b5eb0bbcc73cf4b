/*
 * Drags a UI element with the pointer. Pointer down stores the offset between mouse and element
 * and raises the element above its siblings. Update then keeps that offset each frame until
 * pointer up.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MouseFollowUI : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool isDrag;

    private Vector3 offset;

    private RectTransform rf;
    private void Start ()
    {
        rf = GetComponent<RectTransform> ();
    }

    private void Update ()
    {
        if (isDrag)
            transform.position = Input.mousePosition - offset;
    }
    void IPointerDownHandler.OnPointerDown (PointerEventData eventData)
    {
        isDrag = true;
        offset = Input.mousePosition - transform.position;
        rf.SetAsLastSibling ();
    }

    void IPointerUpHandler.OnPointerUp (PointerEventData eventData)
    {
        isDrag = false;
    }
}
