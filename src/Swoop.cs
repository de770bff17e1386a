using UnityEngine;
using MoreMountains.NiceVibrations;

/// <summary>
/// Moves its object between two fixed points on the x axis, at y 1.3 and z 0.
/// </summary>
public class Swoop : MonoBehaviour
{
    public GameObject bird;
    private bool canSwoop;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    public void Destroy() {
        Destroy(gameObject);
    }

    public void SwoopDown(bool swoop) {
        canSwoop = swoop;
    }

    // Update is called once per frame
    void Update()
    {
        if (canSwoop) {
            // Lerp closes a share of the remaining gap each frame, so the bird eases toward x = 30
            // and slows as it gets close.
            transform.position = Vector3.Lerp(transform.position, new Vector3(30, 1.3f, 0), Time.deltaTime * 1);
        } else {
            // While swooping is off, the position is reset to x = -30 on every frame.
            transform.position = new Vector3(-30, 1.3f, 0);
        }
        
    }
}
