/*
 * Menu flow during play. back opens an exit prompt and no closes it. yes may show a rewarded ad,
 * then loads MainMenu if "rateoff" is 1 and otherwise shows the rate panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
using Heyzap;


public class backtomain : MonoBehaviour
{
    int rateOff;
    public GameObject ratepanl;
    public GameObject exitGUI;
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
        // Read only once, so a "rateoff" saved later in this scene is not seen until the scene
        // reloads.
        rateOff = PlayerPrefs.GetInt("rateoff");
        Debug.Log(rateOff);
        // Starts loading a rewarded ad early, because yes shows one only if IsAvailable reports it
        // is ready.
        HZIncentivizedAd.Fetch();
    }

    // Update is called once per frame
    void Update()
    {
        // Same 10% moving average of frame time as in Pause.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }
    public void no()
    {
        exitGUI.SetActive(false);
    }

    public void yes()
    {
        if(HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();

        }
        if (rateOff == 1)
        {
            Application.LoadLevel("MainMenu");
        }
        else
        {
            ratepanl.SetActive(true);
        }

    }

    public void back()
    {
        exitGUI.SetActive(true);


    }

}
