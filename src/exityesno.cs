using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class exityesno : MonoBehaviour
{
    int rateOff;
    public GameObject ratepanl;
    // Start is called before the first frame update
    void Start()
    {
        // A stored "rateoff" of 1 skips the rate panel when leaving.
        rateOff= PlayerPrefs.GetInt("rateoff");
        Debug.Log(rateOff);
    }


    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Time is unfrozen first, so the main menu or rate panel runs at normal speed.
    /// </summary>
    public void yes()
    {
        
        Time.timeScale = 1;
        if (rateOff == 1)
        {
            Application.LoadLevel("MainMenu");
        }
        else
        {
            ratepanl.SetActive(true);
        }

    }

    public void No()
    {

    }
}
