using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class LevelLoad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Button handlers that go to the mode-select screen or back to the main menu.
    /// </summary>
    public void nextlevl()
    {
        Application.LoadLevel("ModeSel");
    }
    public void Quit()
    {
        Application.LoadLevel("MainMenu");

    }
    

}
