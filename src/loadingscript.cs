using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Loading scene for mode one; it loads the level saved as "leveltoloadz" at once, or Scene01 when
/// none is saved.
/// </summary>
public class loadingscript : MonoBehaviour
{

    public Animator anim;
    string leveltobeloaded;

    // Start is called before the first frame update
    void Start()
    {
       

            leveltobeloaded = PlayerPrefs.GetString("leveltoloadz", "Scene01");
            Application.LoadLevel(leveltobeloaded);

      
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }

   void animLoad()
    {

    }

}
