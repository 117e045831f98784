using UnityEngine;

public class EnemyManager : MonoBehaviour
{
    public GameObject Enemy;
    public float xposition;
    public float spawnRate;
    // Start is called before the first frame update
    void Start()
    {
        spawnLoop();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void spawn()
    {
        
        // Spawns at a random x within ±xposition, at this object's height.
        float x = Random.Range(-xposition, xposition);

        Vector2 spawnPosition = new Vector2(x, transform.position.y);

        Instantiate(this.Enemy, spawnPosition, Quaternion.identity);

    }

    void spawnLoop()
    {
        // Calls the method by name, so renaming spawn stops spawning without an error. The first
        // spawn comes after one second, then every spawnRate seconds.
        InvokeRepeating("spawn", 1f, spawnRate);
    }
    public void stopSpawn()
    {
            CancelInvoke("spawn");
    }
}
