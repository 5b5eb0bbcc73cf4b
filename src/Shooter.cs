/*
 * Fires a needle upward at speed up on each left click, except while time is frozen after the game
 * ends.
 */
using UnityEngine;

public class Shooter : MonoBehaviour
{
    public GameObject needlePrefab;
    public float up;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown (0) && Time.timeScale > 0)
        {
            GameObject n = Instantiate (needlePrefab, transform.position, Quaternion.identity);
            n.GetComponent<Rigidbody2D>().velocity = Vector2.up * up;
        }
    }
}
