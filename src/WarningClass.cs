using UnityEngine;

/// <summary>
/// Places a warning marker beside the far block on the side being approached.
/// </summary>
public class WarningClass : MonoBehaviour
{
    public GameObject Warning;
    public GameObject FarLeft;
    public GameObject FarRight;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Spawns at the far block's position moved one unit toward negative z, with no rotation. Left1
    /// maps to FarLeft and Right1 to FarRight.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if (other.name == "Left1") {
            Instantiate(Warning, new Vector3(FarLeft.transform.position.x, FarLeft.transform.position.y, FarLeft.transform.position.z - 1), Quaternion.identity);
        }
        if (other.name == "Right1") {
             Instantiate(Warning, new Vector3(FarRight.transform.position.x, FarRight.transform.position.y, FarRight.transform.position.z - 1), Quaternion.identity);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
