/*
 * Ends the level as a win when an object tagged Player enters this trigger, by calling PlayerWon
 * on the first GameManager found.
 */
using UnityEngine;

public class GameWin : MonoBehaviour
{
    public bool gameWon;
    void Start()
    {

    }

    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            GameManager gameManager = FindFirstObjectByType<GameManager>();
            gameManager.PlayerWon();
        }
    }
}
