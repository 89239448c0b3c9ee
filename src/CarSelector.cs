/*
 * Switches between two truck models in the selection scene so that only one is active. The choice
 * is stored in carSelected as 1 or 2, and Start resets it to Truck1 each time the scene opens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CarSelector : MonoBehaviour
{
    public GameObject Truck1;
    public GameObject Truck2;
    /// <summary>
    /// This is a field on this instance only; DataImplementation reads DataHandler.carSel instead.
    /// </summary>
    public int carSelected;

    // Start is called before the first frame update
    void Start()
    {
        Truck1.SetActive(true);
        Truck2.SetActive(false);
        carSelected = 1;
    }

    public void Truck1Select()
    {
        Truck1.SetActive(true);
        Truck2.SetActive(false);
        carSelected = 1;
    }
    public void Truck2Select()
    {
        Truck1.SetActive(false);
        Truck2.SetActive(true);
        carSelected = 2;
    }

}
