/*
 * nextlevel may show an interstitial ad, saves levelname as "savedlevel" (level_manage reads it to
 * hide buttons), and loads that scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
using Heyzap;

public class Uwin : MonoBehaviour
{

    public string levelname;

    public void nextlevel()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();

        }

        PlayerPrefs.SetString("savedlevel", levelname);

        Application.LoadLevel(levelname);

        // timeScale is global, so this reset carries into the loaded scene.
        Time.timeScale = 1;
       
    }


}
