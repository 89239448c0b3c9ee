using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;
using ChartboostSDK;

public class MainMenuManager : MonoBehaviour 
{
    public GameObject ExitMenu;
    public GameObject panelof;
    int offPanel;

    bool isGdprConsentGiven = false;

    // Start is called before the first frame update
    void Start()
    {
        // Consent is passed to Heyzap before it starts; here it is always false.
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);

        CBExternal.cacheInterstitial(CBLocation.Default);
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);


        HZIncentivizedAd.Fetch();
        // Undoes any pause carried over from a game scene that froze time.
        Time.timeScale = 1;

        // Writing the read value straight back only stores 0 when the key is missing.
        offPanel = PlayerPrefs.GetInt("OffPanel");
        PlayerPrefs.SetInt("OffPanel", offPanel);
        Debug.Log(offPanel);

        Application.targetFrameRate = 60;
    }
    

    // Update is called once per frame
    void Update()
    {
        // A stored "OffPanel" of 1 keeps the panel hidden on every frame.
        if (offPanel == 1)
        {
            panelof.SetActive(false);
        }
        // GetKeyDown is true only in the frame the key goes down, so the exit menu and interstitial
        // are requested once per press.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitMenu.SetActive(true);
            Chartboost.showInterstitial(CBLocation.Default);

        }
    }

    public void PlayGame()
    {
        SceneManager.LoadScene("Selection");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void Feedback ()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angry_granny_hoverboard_rider");
    }

    public void YesExit()
    {
        Application.Quit();
    }

    public void NoExit()
    {
        ExitMenu.SetActive(false);
    }


}
