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
       // Any collider entering the trigger counts as a win, not only the player.
       GameManager gameManager = FindFirstObjectByType<GameManager>();
        gameManager.PlayerWon();
    }
}
