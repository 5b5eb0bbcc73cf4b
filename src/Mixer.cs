/*
 * Passes a slider value to the mixer's exposed "myVol" parameter.
 */
using UnityEngine;
using UnityEngine.Audio;

public class Mixer : MonoBehaviour
{
    public AudioMixer audioMixer;
    public void SetVol (float vol)
    {
        audioMixer.SetFloat ("myVol", vol);
    }
}
