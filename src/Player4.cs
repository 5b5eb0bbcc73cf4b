using UnityEngine;

public class Player4 : MonoBehaviour
{
    public AudioSource bgplayer;
    public AudioSource player;
    public AudioClip bgClip;
    public AudioClip clip;

    // Start is called before the first frame update
    void Start()
    {
        // Separate sources so tap sounds never interrupt the background track.
        bgplayer.clip = bgClip;
        bgplayer.Play ();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown (0))
        {
            player.PlayOneShot (clip);
        }
    }
}
