/*
 * Drives the player bird. Each left click resets its velocity and pushes it upward. Collisions
 * with tagged pipes or ground cost health or end the run, and trigger pickups add score, coins and
 * health. Every counter change is written straight to its UI Text. A run ends by showing the
 * ending object and setting Time.timeScale to 0, which freezes physics and time-scaled movement.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bird : MonoBehaviour
{
    [Header ("Up Force")]
    public float force;

    public AudioSource player;

    public AudioClip fly;

    public AudioClip hit;
    // 音效属性
    public AudioClip death;

    public AudioClip tip;

    [Header ("End Info")]
    public GameObject ending;

    [Header ("Infor Text")]
    public Text scoreTxt;

    public Text hpTxt;

    public Text silverTxt;

    public Text goldTxt;

    private int score;

    private int hp = 100;

    private int silver = 100;

    private int gold = 100;

    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D> ();
        score = 0;
        scoreTxt.text = score.ToString ();

        hp = 100;
        hpTxt.text = hp.ToString ();

        // Start overrides the field initializers, so a run begins with 100 health and zero silver
        // and gold.
        silver = 0;
        silverTxt.text = silver.ToString ();

        gold = 0;
        goldTxt.text = gold.ToString ();

        player.enabled = true;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown (0))
        {
            Move ();
        }
    }

    void Move ()
    {
        // Zeroing velocity first gives every flap the same lift, however fast the bird was
        // falling.
        rb.velocity = Vector2.zero;
        rb.AddForce (Vector2.up * force);
        // While time is frozen the force is still applied, but the flap sound is skipped.
        if (Time.timeScale != 0)
        {
            player.PlayOneShot (fly);
        }

    }

    void OnCollisionEnter2D (Collision2D collision)
    {
        print ("hit.");
        switch (collision.gameObject.tag)
        {
            case "pipe":

                player.PlayOneShot (hit);
                // From full health, two pipe hits (100 → 50 → 0) end the run, and each pickup's
                // health buys more margin.
                hp -= 50;
                hpTxt.text = hp.ToString ();

                if (hp <= 0)
                {
                    hp = 0;
                    hpTxt.text = hp.ToString ();

                    ending.SetActive (true);
                    Time.timeScale = 0;
                    player.enabled = false;
                }
                break;
            // The ground ends the run at once, whatever the remaining health.
            case "ground":
                player.PlayOneShot (death);

                ending.SetActive (true);

                hp = 0;
                hpTxt.text = hp.ToString ();

                Time.timeScale = 0;
                break;
        }
    }

    void OnTriggerEnter2D (Collider2D collision)
    {
        print ("score");

        // The tip sound plays for every trigger, including tags not handled below.
        player.PlayOneShot (tip);
        switch (collision.tag)
        {
            case "score":
                print ("score");
                score += 10;
                scoreTxt.text = score.ToString ();
                // A score gap is left in place, while coins are destroyed below so each counts
                // once.
                hp++;
                hpTxt.text = hp.ToString ();
                break;
            case "silver":
                print ("silver");
                silver++;
                silverTxt.text = silver.ToString ();

                hp += 10;
                hpTxt.text = hp.ToString ();

                Destroy (collision.gameObject);
                break;
            case "gold":
                print ("gold");
                gold++;
                goldTxt.text = gold.ToString ();

                hp += 20;
                hpTxt.text = hp.ToString ();

                Destroy (collision.gameObject);
                break;
        }
    }

    private void toScore (int ratio)
    {
        score += ratio;
        scoreTxt.text = score.ToString ();
    }
}
