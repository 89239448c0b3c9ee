using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Loading scene for mode one; it always loads Scene01 at once.
/// </summary>
public class loadingscript : MonoBehaviour
{

    public Animator anim;
    string leveltobeloaded;

    // Start is called before the first frame update
    void Start()
    {
       

            Application.LoadLevel("Scene01");

      
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }

   void animLoad()
    {

    }

}
