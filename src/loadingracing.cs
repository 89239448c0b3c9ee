using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loadingracing : MonoBehaviour
{

    public Animator anim;
    string leveltobeloaded;

    // Start is called before the first frame update
    void Start()
    {
        // Goes straight on to the race scene, whatever the player picked.
        Application.LoadLevel("RaceScene");

    }

    // Update is called once per frame
    void Update()
    {
        
        
    }

   void animLoad()
    {

    }

}
