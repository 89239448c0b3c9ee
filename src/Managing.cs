using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Has no behaviour; it exists only to be attached in a scene.
/// </summary>
public class Managing : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    

}
