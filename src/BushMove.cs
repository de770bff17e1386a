using UnityEngine;

/// <summary>
/// Eases this object toward a target position. The seven bodies and objects, and their recorded
/// starting positions, are not read here.
/// </summary>
public class BushMove : MonoBehaviour
{
    private Vector3 toPos;
    private float TimeToMove;

    public Rigidbody g1;
    public Rigidbody g2;
    public Rigidbody g3;
    public Rigidbody g4;
    public Rigidbody g5;
    public Rigidbody g6;
    public Rigidbody g7;

    public GameObject go1;
    public GameObject go2;
    public GameObject go3;
    public GameObject go4;
    public GameObject go5;
    public GameObject go6;
    public GameObject go7;

    Vector3 oGo1;
    Vector3 oGo2;
    Vector3 oGo3;
    Vector3 oGo4;
    Vector3 oGo5;
    Vector3 oGo6;
    Vector3 oGo7;

    // Start is called before the first frame update
    void Start()
    {
        oGo1 = go1.transform.position;
        oGo2 = go2.transform.position;
        oGo3 = go3.transform.position;
        oGo4 = go4.transform.position;
        oGo5 = go5.transform.position;
        oGo6 = go6.transform.position;
        oGo7 = go7.transform.position;
    }


    public void EndPosLerp(Vector3 endPos, float t)
    {
        toPos = endPos;
        TimeToMove = t;
    }

    /// <summary>
    /// Both methods are empty; calling them has no effect.
    /// </summary>
    public void RestartY()
    {
    }

    public void DisableY()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime times the rate gives a frame-rate-dependent ease toward toPos; a rate of
        // 0 leaves the object where it is.
        transform.position = Vector3.Lerp(transform.position, toPos, Time.deltaTime * TimeToMove);

    }
}
