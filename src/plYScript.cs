/*
 * Mode-selection buttons: bck returns to MainMenu, mode1 opens the level loading scene, and mode2
 * opens the racing loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class plYScript : MonoBehaviour
{
    public void bck()
    {
        SceneManager.LoadScene("MainMenu");
    }
    public void mode1()
    {
        SceneManager.LoadScene("loadinglevel");
    }

    public void mode2()
    {
        SceneManager.LoadScene("loadingracing");
    }
}
