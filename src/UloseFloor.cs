/*
 * When an object tagged Player collides with this floor, plays the dying animation. After 2.5
 * seconds it shows the lose panel, mutes audio and freezes time.
 */
using UnityEngine;

public class UloseFloor : MonoBehaviour
{

    public GameObject uloseFlor;
    public Animator anim;
    public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            anim.Play("Dying Backwards");

            // Invoke counts scaled time, so the call waits while timeScale is 0.
            Invoke("uloss", 2.5f);
        }
    }
    public void uloss()
    {
        uloseFlor.SetActive(true);
        AudioListener.pause = true;
        Time.timeScale = 0;
    }
}
