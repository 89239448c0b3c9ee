/*
 * Counts every trigger entry, whatever the tag. The Player wins only as the very first entry, with
 * the win panel after 1 second; any later Player entry shows the lose panel at once with time
 * frozen.
 */
using UnityEngine;

public class testHandsum : MonoBehaviour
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
        // Counted before the tag check, so one earlier entry by any other object means the Player
        // loses.
        count += 1;

        Debug.Log(count);
        if (other.gameObject.tag == "Player")
        {
            if (count == 1)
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
