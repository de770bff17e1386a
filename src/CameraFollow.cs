using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    private Material material;    
    public Transform target;
    public Vector3 offSet;
    private Vector3 toPos;
    private int matNum;
    private bool doFollow;
    private Camera camera;
    // Start is called before the first frame update
    void Start()
    {
        camera = GetComponent<Camera>();
        
    }

    public void State(bool b)
    {
        doFollow = b;
    }

    /// <summary>
    /// Lerps from the current position with a growing t, so movement speeds up and t reaches 1
    /// after about 0.5 s; the camera then stands exactly at the start position.
    /// </summary>
    public IEnumerator reset()
    {
        Vector3 startPos = new Vector3(-14.10754f, 16.87f, -10.58f);
        float t = 0f;
        float timeToMove = 0.5f;
        while (t < 1f)
        {
            transform.position = Vector3.Lerp(transform.position, startPos, t);
            t += Time.deltaTime / timeToMove;
            yield return null;
        }
        transform.position = startPos;
    }

    void Update()
    {
        if (doFollow)
        {
            Vector3 posToGo = target.position + offSet;
            // A rate of 1 closes roughly deltaTime of the remaining gap each frame, about 1.6% at
            // 60 fps.
            transform.position = Vector3.Lerp(transform.position, posToGo, Time.deltaTime * 1);
        }
    }
}
