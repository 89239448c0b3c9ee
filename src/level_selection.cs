using UnityEngine;


public class level_selection : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Stores the chosen level under "leveltoloadz" and opens the loading scene.
    /// </summary>
    public void OnMouseDown(string levelname)
    {
        print("sOMETHING GOING ON ");
        PlayerPrefs.SetString("leveltoloadz", levelname);
        Application.LoadLevel("loadinglevel");
    }

}
