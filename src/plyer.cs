/*
 * Handles the player's trigger contacts during a run. Coins add coinCount to the shared
 * CoinCollection counter and are destroyed, and spawn-point triggers are destroyed. A hurdle ends
 * the run: it plays the death animation, hides the controls, vibrates, disables plyerScript, and
 * saves this run's coins. After 3 seconds, GameEnd shows the game-over panel with that count and
 * freezes time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class plyer : MonoBehaviour
{


    Animator anim;
    /// <summary>
    /// Coins added per coin pickup.
    /// </summary>
    int coinCount = 1;

    public Text totalcoins;
    public GameObject youDead;
    public GameObject controlsOFF;
    public plyerScript runplayer;
   
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();

    }

    void OnTriggerEnter(Collider collider)
    {
        if(collider.gameObject.tag == "Coin")
        {
            // Needs CoinCollection.instance in the scene; its Update moves new coins into "Score".
            CoinCollection.instance.coin += coinCount;
            Destroy(collider.gameObject);  
        }
        else if (collider.gameObject.tag == "SpwanPoint")
        {
            Destroy(collider.gameObject);
        }
        else if(collider.gameObject.tag == "hurdle")
        {
            anim.Play("Dying");
            controlsOFF.SetActive(false);
            Handheld.Vibrate();
            // Disabling this stops FixedUpdate from feeding joystick input to the animator.
            GetComponent<plyerScript>().enabled = false;
            // Saves this run's coins under "Coins", separate from the saved coin total "Score".
            PlayerPrefs.SetInt("Coins", CoinCollection.instance.coin);
            Debug.Log(PlayerPrefs.GetInt("Coins"));


            // The delay lets the death animation play before time stops.
            Invoke("GameEnd", 3f);
        }
        
    }

    public void GameEnd()
    {
        youDead.SetActive(true);
        totalcoins.text = ":" + PlayerPrefs.GetInt("Coins");
        Time.timeScale = 0;
    }
    
}
