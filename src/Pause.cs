/*
 * Clicking this object pauses the game: it shows an interstitial ad if one is loaded, then stops
 * time and audio and opens the pause menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;


public class Pause : MonoBehaviour
{
    public GameObject pausemenu;
    private static string outputMessage = string.Empty;
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    private float deltaTime = 0f;

    // Start is called before the first frame update
    void Start()
    {
        // Clears any audio pause left over from an earlier scene.
        AudioListener.pause = false;

    }
    // Update is called once per frame
    void Update()
    {

        // Moving average of frame time that moves 10% toward each new frame; for example, an
        // average of 0.02 and a 0.03 frame give 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;

    }
    public void OnMouseDown()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
            
        }
        

        Time.timeScale = 0;
        AudioListener.pause = true;
        pausemenu.SetActive(true);
    }

}
