using UnityEngine;

/// <summary>
/// Holds a Manager field that nothing here assigns or reads.
/// </summary>
public class ADThing : MonoBehaviour
{
    Manager manager;
    // Start is called before the first frame update
    public void Start()
    {
       
    }
}
