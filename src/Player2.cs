using UnityEngine;

public class Player2 : MonoBehaviour
{
    public AudioSource player;

    public AudioClip clip;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown (0))
        {
            // PlayOneShot lets rapid taps overlap instead of restarting the sound.
            player.PlayOneShot (clip);
        }
    }
}
