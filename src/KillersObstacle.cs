/*
 * Kills the player on contact: a collision with an object tagged Player reports the loss to the
 * first GameManager found, then destroys the player object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KillersObstacle : MonoBehaviour
{
    public bool gameOver=false;
    void Start()
    {
    }

    void Update()
    {

    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            GameManager gameManager = FindFirstObjectByType<GameManager>();
            gameManager.PlayerDied();
            Destroy(collision.gameObject);
            
        }
    }
}
