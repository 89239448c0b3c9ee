using UnityEngine;

public class RotateScrpt : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 50 degrees per second about Z; this is frame-rate independent, and stops when timeScale
        // is 0.
        transform.Rotate(0, 0, Time.deltaTime * 50f);
    }
}
