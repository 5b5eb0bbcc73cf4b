/*
 * Handles a fired needle: on entering a target trigger it stops, parents itself to the target so
 * it rotates along, adds a point and plays its sound. Hitting another needle ends the game.
 */
using UnityEngine;

public class Needle : MonoBehaviour
{
    private AudioSource player;
    // Start is called before the first frame update
    void Start ()
    {
        player = this.GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D (Collider2D collision)
    {
        if (collision.tag == "target")
        {
            this.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            this.transform.parent = collision.transform;
            collision.GetComponent<RotateTarget>().scoreUpdate();
            player.Play ();
        }
    }

    void OnCollisionEnter2D (Collision2D collision)
    {
        if (collision.gameObject.tag == "needle")
        {
            print ("hit");
            FindObjectOfType<RotateTarget>().showEnding();
        }
    }
}
