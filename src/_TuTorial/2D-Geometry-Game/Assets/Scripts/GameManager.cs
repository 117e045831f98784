/*
 * Keeps the score and the best score, updates the UI texts, and handles game over and scene
 * changes. Other scripts reach it through the static instance that Awake sets.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    private bool gameOver = false;
    private int score = 0;
    /// <summary>
    /// Because it is static, the best score survives scene reloads for the rest of the session.
    /// </summary>
    private static int HS = 0;

    public Text scoreText;
    public Text currentScore;
    public Text highestScore;

    public GameObject gameOverPanel;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void GameOver()
    {
        gameOver = true;

        gameOverPanel.SetActive(true);
        GameObject.Find("EnemyManager").GetComponent<EnemyManager>().stopSpawn();

        currentScore.text = score.ToString();
        highestScore.text = HS.ToString();

    }

    public void IncrementScore()
    {
        // Points scored after game over are ignored.
        if (!gameOver)
        {
            score++;
            scoreText.text = score.ToString();
            print(score);
        }
    }

    public void MainMenu()
    {
        SceneManager.LoadScene("Menu");
    }

    public void RestartGame()
    {
        SceneManager.LoadScene("Game");
    }

    // Update is called once per frame
    void Update()
    {

        // This runs every frame, so by the time GameOver shows HS it already holds any new record.
        if (score >= HS)
        {
            HS = score;
        }


    }
}
