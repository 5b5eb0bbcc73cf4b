/*
 * Spins the target at speed degrees per second and keeps the needle-game score. showEnding freezes
 * time until loadSecen reloads the active scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RotateTarget : MonoBehaviour
{
    public float speed;
    public Text scoreTxt;
    private Rigidbody2D rb;
    private int score;
    public GameObject ending;

    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale survives a scene reload, so it is reset here after showEnding left it at
        // 0.
        Time.timeScale = 1;
        ending.SetActive (false);
        rb = GetComponent<Rigidbody2D>();
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate (new Vector3 (0, 0, speed * Time.deltaTime));
    }

    public void scoreUpdate ()
    {
        score++;
        scoreTxt.text = score.ToString ();
    }

    public void showEnding ()
    {
        ending.SetActive (true);
        Time.timeScale = 0;
    }

    public void loadSecen ()
    {
        SceneManager.LoadScene (SceneManager.GetActiveScene().name);
    }
}
