using UnityEngine;

/// <summary>
/// Contains no logic; both lifecycle methods are empty.
/// </summary>
public class BannerAdSystem : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
