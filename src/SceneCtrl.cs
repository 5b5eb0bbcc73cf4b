/*
 * Menu controller that forces a 360×640 fullscreen resolution, restores time, loads scenes by name
 * or quits, and plays a clip on mouse hover.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneCtrl : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip clip;
    private void Awake ()
    {
        Screen.SetResolution (360, 640, true);
    }

    void Start()
    {
        Time.timeScale = 1;
    }

    public void onLoadScene (string str)
    {
        SceneManager.LoadScene (str);
    }
    public void onQuitGame ()
    {
        Application.Quit ();
    }

    public void OnMouseEnter ()
    {
        print ("enter");
        audioSource.PlayOneShot (clip);
    }
}
