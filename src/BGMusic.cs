using UnityEngine;

public class BGMusic : MonoBehaviour
{
    public AudioSource player;
    public AudioClip[] clips;
    private int ind;
    private float vol = 0.2f;
    // Start is called before the first frame update
    void Start()
    {
        // Upper bound is exclusive, so any clip can play; an empty array fails at indexing.
        ind = Random.Range (0, clips.Length);
        player.clip = clips[ind];
        player.volume = vol;
        player.Play ();
    }
}
