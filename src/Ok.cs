/*
 * Off hides the assigned panel and changes nothing else.
 */
using UnityEngine;

public class Ok : MonoBehaviour
{

    public GameObject Panel;
    public void Off()
    {
        Panel.SetActive(false);
    }
}
