using UnityEngine;

public class LockImg : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }


    /// <summary>
    /// Runs only if this object has a collider, and logs each click.
    /// </summary>
    private void OnMouseDown()
    {
        Debug.Log("HIT");

    }
}
