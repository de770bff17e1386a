/*
 * Swaps a block for its broken version and later reassembles it. Destroy spawns destroyedVersion
 * at the position Update last recorded and hides the block's mesh and collider. MoveToPosition
 * then pulls the first four children of that copy back onto the block. Once Update has counted
 * more than one second, it removes the copy and shows the block again. Destroy must run before any
 * move, because the move reads the copy Destroy created.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Right1Block : MonoBehaviour
{
    public GameObject destroyedVersion;
    public MeshRenderer meshrenderer;
    private GameObject go;
    private BoxCollider col;
    private float x;
    private float y;
    private float z;
    private float timer;
    private bool startTimer;
    IEnumerator cor;

    // Use this for initialization
    void Start()
    {
        col = gameObject.GetComponent<BoxCollider>();
    }

    public void Destroy()
    {
        go = Instantiate(destroyedVersion, new Vector3(x, y, z), transform.rotation);
        meshrenderer.enabled = false;
        col.enabled = false;
    }

    public IEnumerator Move()
    {
        yield return new WaitForSeconds(1);
        MoveNow();
    }

    public void MoveNow()
    {
        StartCoroutine(MoveToPosition(1f));
        StartCoroutine(fixAngDrag());
    }

    public IEnumerator fixAngDrag()
    {
        yield return new WaitForSeconds(2.4f);
    }

    public IEnumerator MoveToPosition(float timeToMove)
    {
        startTimer = true;
        Vector3 currentPos1 = go.transform.GetChild(0).position;
        Vector3 currentPos2 = go.transform.GetChild(1).position;
        Vector3 currentPos3 = go.transform.GetChild(2).position;
        Vector3 currentPos4 = go.transform.GetChild(3).position;

        var t = 0f;
        // t grows by deltaTime / timeToMove each frame, so with timeToMove 1 and 0.02 s frames the
        // loop runs 50 times. Vector3.Lerp clamps t, so an overshoot past 1 on the last frame
        // still lands exactly on the block.
        while (t < 1)
        {
            t += Time.deltaTime / timeToMove;
            go.transform.GetChild(0).position = Vector3.Lerp(currentPos1, new Vector3(x, y, z), t);
            go.transform.GetChild(0).rotation = transform.rotation;
            go.transform.GetChild(1).position = Vector3.Lerp(currentPos2, new Vector3(x, y, z), t);
            go.transform.GetChild(1).rotation = transform.rotation;
            go.transform.GetChild(2).position = Vector3.Lerp(currentPos3, new Vector3(x, y, z), t);
            go.transform.GetChild(2).rotation = transform.rotation;
            go.transform.GetChild(3).position = Vector3.Lerp(currentPos4, new Vector3(x, y, z), t);
            go.transform.GetChild(3).rotation = transform.rotation;
            yield return null;
        }
    }

    // Update is called once per frame
    void Update()
    {
        x = transform.position.x;
        y = transform.position.y;
        z = transform.position.z;
        // The one-second restore timer starts when MoveToPosition begins and does not depend on
        // timeToMove, so a longer move is cut off when the copy is destroyed.
        if (startTimer)
        {
            timer += Time.deltaTime;
        }
        if (timer > 1)
        {
            Destroy(go);
            col.enabled = true;
            meshrenderer.enabled = true;
            startTimer = false;
            timer -= timer;
            Debug.Log(timer);
        }
    }
}
