using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first instance becomes the shared one; later copies still count, but the player adds coins
/// only to instance.
/// </summary>
public class CoinCollection : MonoBehaviour {//Coint count and text script

	public static  CoinCollection instance;
	public int coin;
	public Text _cointextt;
	Text Cointext;
	int cointcount=1;

	// Use this for initialization
	void Awake ()
	{
		if (instance == null)
			instance = this;
		Cointext = GetComponent<Text>();
		coin = 0;
	}
    // Update is called once per frame
    void Update()
    {
        Cointext.text = "Coins " + coin;
        // The saved "Score" only ever rises to the current run's coins; it is a best-run value,
        // not a running total.
        if (coin>=PlayerPrefs.GetInt("Score"))
        {
            PlayerPrefs.SetInt("Score", coin);
        }
        Debug.Log(PlayerPrefs.GetInt("Score"));

        Cointext.text = coin.ToString(); 
    }
}
