/*
 * Spins an enemy each physics step and handles its trigger contacts. Touching the Player destroys
 * the player and ends the game, while touching the Ground leaves a one-second dust effect, removes
 * the enemy and adds a point.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float rotation;
    public GameObject dust;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        transform.Rotate(0f, 0f, rotation);   
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Destroy(collision.gameObject);
            GameManager.instance.GameOver();
        }

        else if (collision.gameObject.tag == "Ground")
        {
            GameObject deadDust = Instantiate(dust, transform.position, Quaternion.identity);
            Destroy(deadDust, 1f);
            Destroy(gameObject);
            GameManager.instance.IncrementScore();

        }
    }
}
