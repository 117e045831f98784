/*
 * Loads the Game scene when Play is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;


public class MenuController : MonoBehaviour
{
    public void Play()
    {
        SceneManager.LoadScene("Game");
    }
}
