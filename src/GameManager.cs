/*
 * Handles game-state actions for UI buttons: Start unfreezes time, gameOver shows the canvas and
 * freezes time, and the rest load scenes or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject canvas;
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1;
    }

    public void gameOver ()
    {
        canvas.SetActive (true);
        Time.timeScale = 0;
    }

    public void replay ()
    {
        SceneManager.LoadScene ("main");
    }

    public void onStartGame ()
    {
        SceneManager.LoadScene (1);
    }

    public void onBackGame ()
    {
        SceneManager.LoadScene (0);
    }
    public void onQuitGame ()
    {
        Application.Quit ();
    }
}
