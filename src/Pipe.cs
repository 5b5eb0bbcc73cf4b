/*
 * Scrolls the object left by speed units per second, scaled by time.
 */
using UnityEngine;

public class Pipe : MonoBehaviour
{
    [Header ("Move Speed")]
    public float speed = 0.4f;
    void Update ()
    {
        transform.Translate (new Vector3 (-speed * Time.deltaTime, 0, 0));
    }
}
