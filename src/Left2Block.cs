/*
 * Lets this block break apart and rebuild itself. Destroy swaps the block for a broken copy at the
 * position Update caches every frame, and it turns off the block's renderer and collider. Move
 * waits one second and then calls MoveNow, which runs MoveToPosition: over timeToMove seconds it
 * pulls four pieces of the copy back to the block and starts the timer. When that timer passes one
 * second, Update deletes the copy and restores the block.
 */
using System.Collections;

using UnityEngine;

public class Left2Block : MonoBehaviour
{

    public GameObject destroyedVersion;



    public MeshRenderer meshrenderer;



    GameObject go;

    BoxCollider col;


    float x, y, z;

    float timer;

    bool startTimer;



    IEnumerator cor;


    // Start is called before the first frame update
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
        yield return new WaitForSeconds(1f);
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

    /// <summary>
    /// This reads the copy's children, so Destroy has to be called before it.
    /// </summary>
    public IEnumerator MoveToPosition(float timeToMove)
    {

        startTimer = true;

        var currentPos1 = go.transform.GetChild(0).position;
        var currentPos2 = go.transform.GetChild(1).position;
        var currentPos3 = go.transform.GetChild(2).position;
        var currentPos4 = go.transform.GetChild(3).position;
        var t = 0f;
        while (t < 1)
        {
            // Vector3.Lerp clamps t to 1, so an overshoot on the last frame still lands the pieces
            // exactly on the block.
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

        x = this.transform.position.x;
        y = this.transform.position.y;
        z = this.transform.position.z;


        if (startTimer)
        {
            timer += Time.deltaTime;
        }


        // The timer and a one-second move end together, so the copy is removed as its pieces
        // arrive. A longer timeToMove would cut the move short.
        if (timer > 1f)
        {
            Destroy(go);
            col.enabled = true;
            meshrenderer.enabled = true;
            startTimer = false;
            // Subtracting timer from itself sets it back to zero, so the next reassembly times a
            // fresh second.
            timer = timer - timer;
        }



    }
}
