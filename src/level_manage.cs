/*
 * Reads the last reached level name ("savedlevel", written by Uwin.nextlevel) once in Start. On
 * every frame it then deactivates the objects level2 to level5 up to that level; for example,
 * "Scene04" hides level2, level3 and level4.
 */
using UnityEngine;


public class level_manage : MonoBehaviour
{
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;



    string levelreached;
    // Start is called before the first frame update
    void Start()
    {
        // A name other than Scene02 to Scene05, including none saved, leaves all four objects as
        // placed in the scene.
        levelreached = PlayerPrefs.GetString("savedlevel");
        
    }

    // Update is called once per frame
    void Update()
    {
        // Names match exactly, so only one branch can run. Objects are only ever deactivated here,
        // never turned back on.
        if (levelreached == "Scene02")
        {
            level2.SetActive(false);
        }
        if (levelreached == "Scene03")
        {
            level2.SetActive(false);
            level3.SetActive(false);
        }
        if (levelreached == "Scene04")
        {
            level2.SetActive(false);
            level3.SetActive(false);
            level4.SetActive(false);
        }
        if (levelreached == "Scene05")
        {
            level2.SetActive(false);
            level3.SetActive(false);
            level4.SetActive(false);
            level5.SetActive(false);
        }
        
        
    }
   

    

}
