using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class sound : MonoBehaviour
{
    public GameObject musicon;
    public GameObject musicoff;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Stores the setting in "sound" and pauses or resumes all audio through the listener.
    /// </summary>
    public void soundon ()
    {
        // Both handlers swap the visible icon so it matches the state.
        PlayerPrefs.SetInt("sound",1);
        AudioListener.pause = false;
        musicon.SetActive(true);
        musicoff.SetActive(false);
    }
    public void soundoff()
    {
        PlayerPrefs.SetInt("sound", 0);
        AudioListener.pause = true;
        musicon.SetActive(false);
        musicoff.SetActive(true);
    }
}
