/*
 * Drags a world object with the mouse: pressing stores the cursor-to-object offset, and while
 * held, each frame moves the object so that offset stays fixed.
 */
using UnityEngine;

public class MouseFollow : MonoBehaviour
{
    private bool isDrag;

    private Vector3 offset;

    private void Update ()
    {
        if (isDrag)
        {
            print ("is...");
            transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition) - offset;

        }
    }
    private void OnMouseDown ()
    {
        print ("isOK");
        isDrag = true;
        offset = Camera.main.ScreenToWorldPoint (Input.mousePosition) - transform.position;

    }

    private void OnMouseUp ()
    {
        isDrag = false;
        print ("isFail");
    }
}
