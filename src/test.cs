/*
 * Counts every trigger entry, whatever the tag. When the Player enters as entry 1 to 4, the win
 * panel appears after 1 second; a later Player entry shows the lose panel at once, and both freeze
 * time.
 */
using UnityEngine;

public class test : MonoBehaviour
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
        // Counted before the tag check, so other objects also use up entries. Example: three other
        // entries then the Player makes count 4, still a win; a fifth entry loses.
        count += 1;

        Debug.Log(count);
        if(other.gameObject.tag == "Player")
        {
            if(count == 1 || count == 2 || count == 3 || count == 4)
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
