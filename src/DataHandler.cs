using UnityEngine;

/// <summary>
/// Survives scene loads so the static carSel can carry the vehicle choice into the game scene.
/// </summary>
public class DataHandler : MonoBehaviour
{
    public static int carSel;
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Start resets the choice to 1, so selectCar must be called after this object starts.
        carSel = 1;
    }

    /// <summary>
    /// Expects 1 or 2; DataImplementation shows neither truck for any other value.
    /// </summary>
    public void selectCar(int a)
    {
        carSel = a;
    }
    

    
}
