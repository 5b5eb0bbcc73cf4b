/*
 * Keeps one BGMCtl alive across scene loads; the first registers in the static field, and later
 * copies destroy their object.
 */
using UnityEngine;

public class BGMCtl : MonoBehaviour
{
    public static BGMCtl instance;

    private void Awake ()
    {
        if (BGMCtl.instance == null)
        {
            BGMCtl.instance = this;
        }
        else if (BGMCtl.instance != this)
        {
            Destroy (this.gameObject);
        }

        DontDestroyOnLoad (this.gameObject);
    }
}
