/*
 * A Player collision shows the challenge button and any collision ending hides it. EntrBtn freezes
 * time behind a confirm panel; yes loads RaceSceneGreen and no closes the panel, and both restore
 * timeScale to 1.
 */
using UnityEngine;

public class challngBtngreen : MonoBehaviour
{
    public GameObject btnchleng;
    public GameObject panelON;

    private void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Player")
        {
            btnchleng.SetActive(true);
        }
    }
    private void OnCollisionExit(Collision obj)
    {
        btnchleng.SetActive(false);
    }

    public void EntrBtn()
    {
        panelON.SetActive(true);

        Time.timeScale = 0;
    }

    public void yes()
    {
        Application.LoadLevel("RaceSceneGreen");
        // timeScale is global, so the value 1 also holds in the newly loaded scene.
        Time.timeScale = 1;
    }
    public void no()
    {
        panelON.SetActive(false);
        Time.timeScale = 1;
    }
}
