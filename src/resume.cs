using UnityEngine;
using UnityEngine.UI;

public class resume : MonoBehaviour
{
    public GameObject pausemenu;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Undoes everything Pause does, apart from the ad.
    /// </summary>
    public void OnMouseDown()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        pausemenu.SetActive(false);
    }
}
