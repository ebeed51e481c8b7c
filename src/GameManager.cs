/*
 * Shows the end-of-game screen: obstacle and goal scripts call PlayerDied or PlayerWon, which set
 * the two labels and show gameOverScren, while Again restarts the level by reloading the active
 * scene.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public KillersObstacle killersObstacle;
    public GameObject gameOverScren;
    public GameWin gameWin;
    public TextMeshProUGUI winOrLearn;
    public TextMeshProUGUI againOrTry;
    public GameObject button;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PlayerDied()
    {
        winOrLearn.text = "You Lost :(";
        againOrTry.text = "Try again !";
        // Only a loss hides the button; PlayerWon leaves it as it is, so NextLevel is reachable
        // only after a win.
        button.SetActive(false);
        gameOverScren.SetActive(true);
    }
    public void PlayerWon()
    {
        winOrLearn.text = "You Won :)";
        againOrTry.text = "Play Again !";
        gameOverScren.SetActive(true);
    }
    public void Again()
    {
        // Reloading by build index resets every object in the scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void NextLevel()
    {
        Debug.Log("Still In Development !!! ");
        
        winOrLearn.text = "In Devlopment :)";
        button.SetActive(false);
    }
}
