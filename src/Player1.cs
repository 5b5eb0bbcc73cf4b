using UnityEngine;

public class Player1 : MonoBehaviour
{
    public AudioSource player;

    public AudioClip clip;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown (0))
        {
            // Setting the clip and calling Play restarts the sound on each tap instead of
            // overlapping.
            player.clip = clip;
            player.Play ();
        }
    }
}
