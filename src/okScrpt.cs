using UnityEngine;

public class okScrpt : MonoBehaviour
{
    public GameObject notifctnOFF;
    // Start is called before the first frame update
    void Start()
    {
        // The scene opens frozen until the notice is dismissed with Go.
        Time.timeScale = 0;
    }

    
    public void Go()
    {
        notifctnOFF.SetActive(false);
        Time.timeScale = 1;
    }
}
