using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first instance becomes the shared one; later copies still count, but the player adds coins
/// only to instance.
/// </summary>
public class CoinCollection : MonoBehaviour {//Coin count and text script

	public static  CoinCollection instance;
	public int coin;
	public Text _cointextt;
	Text Cointext;
	int coinCount=1;
	int coinsaved;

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
        // The run's new coins are added to the saved "Score", the coin total the shop spends from.
        if (coin>coinsaved)
        {
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + coin - coinsaved);
            coinsaved = coin;
        }
        Debug.Log(PlayerPrefs.GetInt("Score"));

        Cointext.text = coin.ToString(); 
    }
}
