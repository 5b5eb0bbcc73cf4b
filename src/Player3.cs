/*
 * Each left click plays a random clip from clips as a one-shot, overlapping any clip still
 * playing.
 */
using UnityEngine;

public class Player3 : MonoBehaviour
{
    public AudioSource player;

    public AudioClip[] clips;

    private int ind;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown (0))
        {
            ind = Random.Range (0, clips.Length);
            player.PlayOneShot (clips[ind]);
        }
    }
}
