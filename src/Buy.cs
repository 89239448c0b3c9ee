/*
 * Shop screen that loads the saved coin total "Score", shows it, and lets the player spend 500 of
 * it to unlock a second vehicle. Update checks the "Buy" flag in PlayerPrefs on every frame, so
 * that saved flag decides whether the play button or the buy button is shown after a purchase or a
 * scene reload. Buy1 and Buy2 charge and save the same way, and the score field and the stored key
 * are updated together.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Buy : MonoBehaviour
{
    /// <summary>
    /// Local copy of "Score"; any purchase subtracts from it and writes it straight back to
    /// PlayerPrefs.
    /// </summary>
    int score;
    public GameObject Buybtn1;
    public GameObject Buybtn2;
    public GameObject Playbtn;
    public GameObject Bought;
    public GameObject NotBought;
    public GameObject Playbtn1;
    public GameObject Truck1;
    public GameObject Truck2;
    public Text scoretext;

    // Start is called before the first frame update
    void Start()
    {
        score = PlayerPrefs.GetInt("Score");
        scoretext.text = " " + score;
        // A missing key reads as 0, so after this write the key exists.
        PlayerPrefs.SetInt("Score", score);
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("Buy") == 1)
        {
            Playbtn1.SetActive(true);
            Buybtn1.SetActive(false);
        }
        else
        {
            Playbtn1.SetActive(false);
            Buybtn1.SetActive(true);
        }
        // If neither truck is active, Playbtn keeps whatever state it had.
        if (Truck1.activeInHierarchy)
        {
            Playbtn.SetActive(true);
        }
        else if (Truck2.activeInHierarchy)
        {
            Playbtn.SetActive(false);
        }
    }
    public void Buy1()
    {
        // Example: with 620 coins a purchase leaves 120; with 499, only NotBought is shown and
        // nothing is saved.
        if (score >= 500)
        {
            PlayerPrefs.SetInt("Buy", 1);
            Bought.SetActive(true);
            Playbtn1.SetActive(true);
            Buybtn2.SetActive(false);
            Buybtn1.SetActive(false);
            score -= 500;
            PlayerPrefs.SetInt("Score", score);
            scoretext.text = " " + score;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
    /// <summary>
    /// Like Buy1, this charges 500 coins and sets the "Buy" flag, so the next Update keeps the
    /// vehicle owned.
    /// </summary>
    public void Buy2()
    {
        if (score >= 500)
        {
            PlayerPrefs.SetInt("Buy", 1);
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Playbtn1.SetActive(true);
            Buybtn1.SetActive(false);
            score -= 500;
            PlayerPrefs.SetInt("Score", score);
            scoretext.text = " " + score;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
}
