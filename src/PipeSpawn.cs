/*
 * Spawns pipes, silver and gold pickups at this object's position, each shifted vertically by a
 * random amount within ±h, and destroys each after 10 seconds.
 */
using UnityEngine;

public class PipeSpawn : MonoBehaviour
{
    public GameObject pipePrefab;

    public GameObject silverPrefab;
    public GameObject goldPrefab;
    public float maxTime = 3.0f;

    public float h = 0.8f;

    private float timer;

    // Start is called before the first frame update
    void Start()
    {
        // Silver spawns at once and then every 2 seconds, gold every 4. InvokeRepeating finds
        // these methods by name, so renaming them stops spawning.
        InvokeRepeating ("silverSpawn", 0, 2f);
        InvokeRepeating ("goldSpawn", 0, 4f);
    }

    // Update is called once per frame
    void Update()
    {
        // The timer adds up frame time, so with the default maxTime a pipe appears about every 3
        // seconds.
        if (timer > maxTime)
        {
            Vector3 ori = new Vector3 (0, Random.Range (-h, h), 0);
            Destroy (Instantiate (pipePrefab, transform.position + ori, Quaternion.identity), 10f);
            timer = 0;
        }

        timer += Time.deltaTime;
    }

    public void silverSpawn ()
    {
        Vector3 ori = new Vector3 (0, Random.Range (-h, h), 0);
        Destroy (Instantiate (silverPrefab, transform.position + ori, Quaternion.identity), 10f);
    }

    public void goldSpawn ()
    {
        Vector3 ori = new Vector3 (0, Random.Range (-h, h), 0);
        Destroy (Instantiate (goldPrefab, transform.position + ori, Quaternion.identity), 10f);

    }
}
