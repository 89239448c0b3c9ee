using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    public GameObject ywin;
    public GameObject swimBTN;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only the "Uwin" tag ends the level; the win panel appears 3 seconds later, after the swim
    /// animation.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Uwin")
        {
            Debug.Log("aa");
            swimBTN.SetActive(false);
            anim.Play("Swimming To Edge");
            Invoke("wt", 3f);
            
            

        }
    }
    public void wt()
    {
        ywin.SetActive(true);
        // Freezes the game behind the win panel; whichever button leaves it must set timeScale
        // back to 1.
        Time.timeScale = 0;
    }
}
