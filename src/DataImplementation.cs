/*
 * When the play scene starts, reads the static car choice that DataHandler keeps across scene
 * loads. It enables the matching truck and its jump button and disables the other pair.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataImplementation : MonoBehaviour
{
    public int carSelected;
    public GameObject Truck1;
    public GameObject Truck2;
    public GameObject jump1;
    public GameObject jump2;
    // Start is called before the first frame update
    void Start()
    {

        carSelected = DataHandler.carSel;
        // Any value other than 1 or 2 leaves all four objects as they were placed in the scene.
        if (carSelected == 1)
        {
            Truck1.SetActive(true);
            jump1.SetActive(true);
            Truck2.SetActive(false);
            jump2.SetActive(false);
        }
        else if (carSelected == 2)
        {
            Truck1.SetActive(false);
            jump1.SetActive(false);
            Truck2.SetActive(true);
            jump2.SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
