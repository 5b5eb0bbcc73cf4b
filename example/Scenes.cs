// What loading a scene does: each method builds the objects of the scene of its name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The builder finds these methods by exact name, so each must be spelled as its scene is named
    /// in the build list.
    /// </summary>
    public static void menu ()
    {
        // Make sends each component its Awake as it is added, so Awake sees sibling components but
        // not the fields set on the following lines; those are in place by Start, which the first
        // frame sends.
        BGMusic music = Make<BGMusic> ("Music", typeof (AudioSource), typeof (BGMCtl));
        music.player = music.GetComponent<AudioSource> ();
        music.clips = Clips ("theme", "waltz", "march");
        SceneCtrl menu = Make<SceneCtrl> ("Menu", typeof (AudioSource));
        menu.audioSource = menu.GetComponent<AudioSource> ();
        menu.clip = new AudioClip ("hover");
        Make<GameManager> ("GameManager");
        // The mixer's name is what SetFloat prints, as in "Master sets myVol to -12.5".
        Make<Mixer> ("Slider").audioMixer = new AudioMixer { name = "Master" };
    }

    public static void main ()
    {
        Bird bird = Make<Bird> ("Bird", typeof (Rigidbody2D), typeof (AudioSource));
        // The (0.0, 4.0) speed the tap test sees is 200 × 0.02, as AddForce adds force times
        // fixedDeltaTime to the velocity.
        bird.force = 200;
        bird.player = bird.GetComponent<AudioSource> ();
        bird.fly = new AudioClip ("fly");
        bird.hit = new AudioClip ("hit");
        bird.death = new AudioClip ("death");
        bird.tip = new AudioClip ("tip");
        bird.scoreTxt = Make<Text> ("Score");
        bird.hpTxt = Make<Text> ("HP");
        bird.silverTxt = Make<Text> ("Silver");
        bird.goldTxt = Make<Text> ("Gold");
        // Hidden until something activates it; Status prints "ending shown" only while an active
        // object named Ending exists.
        bird.ending = Prefab ("Ending", "Untagged");
        new GameObject ("Ground", typeof (Collider2D)) { tag = "ground" };
        Make<GameManager> ("GameManager").canvas = bird.ending;
        PipeSpawn spawner = Make<PipeSpawn> ("Spawner");
        spawner.transform.position = new Vector3 (3, 0, 0);
        spawner.pipePrefab = Prefab ("Pipe", "pipe", typeof (Collider2D), typeof (Pipe));
        // The Gap is hidden while its prefab parent is inactive, and Copy copies children, so each
        // pipe clone brings its own Gap tagged score for "enter score" to find.
        new GameObject ("Gap", typeof (Collider2D)) { tag = "score" }.transform.parent = spawner.pipePrefab.transform;
        spawner.silverPrefab = Prefab ("Silver", "silver", typeof (Collider2D), typeof (Pipe));
        spawner.goldPrefab = Prefab ("Gold", "gold", typeof (Collider2D), typeof (Pipe));
    }

    public static void needle ()
    {
        RotateTarget target = Make<RotateTarget> ("Target", typeof (Rigidbody2D), typeof (Collider2D));
        target.gameObject.tag = "target";
        target.transform.position = new Vector3 (0, 2, 0);
        target.speed = 90;
        target.scoreTxt = Make<Text> ("Score");
        // Set at once so the status shows "Score 0" from the load on.
        target.scoreTxt.text = "0";
        target.ending = Prefab ("Ending", "Untagged");
        Shooter shooter = Make<Shooter> ("Shooter");
        shooter.up = 10;
        shooter.transform.position = new Vector3 (0, -3, 0);
        // Instantiate clones components member by member, so the clip set on the prefab's
        // AudioSource on the next line carries over to each needle.
        shooter.needlePrefab = Prefab ("Needle", "needle", typeof (Rigidbody2D), typeof (Collider2D), typeof (AudioSource), typeof (Needle));
        shooter.needlePrefab.GetComponent<AudioSource> ().clip = new AudioClip ("stick");
    }

    public static void sounds ()
    {
        Player1 player1 = Make<Player1> ("Player1", typeof (AudioSource));
        player1.player = player1.GetComponent<AudioSource> ();
        player1.clip = new AudioClip ("click");
        Player2 player2 = Make<Player2> ("Player2", typeof (AudioSource));
        player2.player = player2.GetComponent<AudioSource> ();
        player2.clip = new AudioClip ("pop");
        Player3 player3 = Make<Player3> ("Player3", typeof (AudioSource));
        player3.player = player3.GetComponent<AudioSource> ();
        player3.clips = Clips ("do", "re", "mi");
        Player4 player4 = Make<Player4> ("Player4", typeof (AudioSource));
        player4.player = player4.GetComponent<AudioSource> ();
        player4.clip = new AudioClip ("ding");
        player4.bgClip = new AudioClip ("theme");
        player4.bgplayer = Make<AudioSource> ("Background");
    }

    public static void drag ()
    {
        Make<Camera> ("Main Camera").transform.position = new Vector3 (0, 0, -10);
        Make<MouseFollow> ("Ball", typeof (Collider2D));
        // With RectTransform among the types, GameObject adds no plain Transform, so this
        // RectTransform is the canvas's transform and can parent Panel and Follower.
        RectTransform canvas = Make<RectTransform> ("Canvas");
        Drag panel = Make<Drag> ("Panel", typeof (RectTransform));
        panel.drag = panel.GetComponent<RectTransform> ();
        // Parents are set after creation, so "list" prints Panel and Follower indented under
        // Canvas.
        panel.transform.parent = canvas;
        Make<MouseFollowUI> ("Follower", typeof (RectTransform)).transform.parent = canvas;
    }

    // A new object with these components, T last; gives its T.
    static T Make<T> (string name, params Type[] others) where T : Component
        => new GameObject (name, others.Append (typeof (T)).ToArray ()).GetComponent<T> ();

    // An inactive object, as a prefab or a hidden canvas waits in a scene.
    static GameObject Prefab (string name, string tag, params Type[] components)
    {
        // The components get Awake during construction, while the object is still active; only
        // then is it deactivated, after which Find, FindObjectsOfType and Frame pass it by.
        GameObject g = new GameObject (name, components) { tag = tag };
        g.SetActive (false);
        return g;
    }

    static AudioClip[] Clips (params string[] names) => names.Select (n => new AudioClip (n)).ToArray ();
}
