using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneManagr : MonoBehaviour
{
   

    public GameObject[] a;
    public GameObject player;
    public GameObject uwin;
    public GameObject ulose;


    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up every frame; with no "Enemydead" objects left, the win check passes on every
        // frame.
        a = GameObject.FindGameObjectsWithTag("Enemydead");
        if (a.Length <= 0)
        {
            // Queued only when no panel call is pending, though the condition holds on every frame.
            if (!IsInvoking("panel"))
            {
                Invoke("panel", 3f);
            }
            


        }
        else if (!(player.activeInHierarchy))
        {
            // The loss is checked only while enemies remain; a win takes priority.
            if (!IsInvoking("youlose"))
            {
                Invoke("youlose", 2f);
            }
        }
       
 
    }
    public void panel()
    {
        uwin.SetActive(true);
        Time.timeScale = 0;
    }
    public void youlose()
    {
        ulose.SetActive(true);
        Time.timeScale = 0;
    }
}
