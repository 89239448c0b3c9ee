/*
 * Counts every trigger entry, whatever the tag. A Player entry as count 1 or 2 shows the win panel
 * after 1 second; any later one shows the lose panel at once, and both freeze time.
 */
using UnityEngine;

public class testRace3 : MonoBehaviour
{

    public GameObject uwin;
    public GameObject ulose;
    public int count;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider other)
    {
        // Counted before the tag check, so two earlier entries by any objects make the Player's
        // entry count 3, a loss.
        count += 1;

        Debug.Log(count);
        if (other.gameObject.tag == "Player")
        {
            if (count == 1 || count == 2)
            {
                Invoke("wt", 1f);

            }
            else
            {
                Debug.Log("you lose");
                ulose.SetActive(true);

                Time.timeScale = 0;
            }
        }
    }
    public void wt()
    {
        uwin.SetActive(true);
        Time.timeScale = 0;
    }
}
