using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
using Heyzap;


public class restartlevel : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        HZIncentivizedAd.Fetch();
        AudioListener.pause = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows a fetched rewarded ad, then reloads the current scene with time and audio restored.
    /// </summary>
    public void OnMouseDown()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();

        }

        AudioListener.pause = false;
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevelName);

    }

}
