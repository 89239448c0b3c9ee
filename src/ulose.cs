using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ulose : MonoBehaviour
{

    int score;
    public Text totalcoins;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the saved coin total "Score" and refreshes it on every frame.
        score = PlayerPrefs.GetInt("Score");
        totalcoins.text = score.ToString();
    }
}
