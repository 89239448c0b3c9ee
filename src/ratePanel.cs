using UnityEngine;

public class ratePanel : MonoBehaviour
{
    int rateOff = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// After opening the store page, sets "rateoff" to 1 so exit screens stop showing this panel.
    /// </summary>
    public void feedback()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angry_granny_hoverboard_rider");
        PlayerPrefs.SetInt("rateoff", rateOff);
        Debug.Log(rateOff);
    }
    public void close()
    {
        Application.LoadLevel("MainMenu");
    }
}
