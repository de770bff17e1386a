/*
 * Lets a block shatter and then reassemble. Destroy spawns the broken prefab at the block's cached
 * position and hides the block's renderer and collider. MoveToPosition, started at once by MoveNow
 * or one second later by Move, slides the spawned copy's first four children back onto the block
 * and sets startTimer. Update refreshes the cached position every frame, and after more than a
 * second of timing it removes the broken copy and shows the block again.
 */
using System.Collections;
using UnityEngine;

public class Left1Block : MonoBehaviour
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
        StartCoroutine(MoveToPosition(1));
        StartCoroutine(fixAngDrag());
    }

    public IEnumerator fixAngDrag()
    {

        yield return new WaitForSeconds(2.4f);
    }

    /// <summary>
    /// Destroy must run first, because this reads the children of the spawned copy, which needs at
    /// least four.
    /// </summary>
    public IEnumerator MoveToPosition(float timeToMove)
    {

        startTimer = true;

        // Start points are sampled once, but the target (x, y, z) is reread every frame, so the
        // pieces follow a moving block.
        var currentPos1 = go.transform.GetChild(0).position;
        var currentPos2 = go.transform.GetChild(1).position;
        var currentPos3 = go.transform.GetChild(2).position;
        var currentPos4 = go.transform.GetChild(3).position;
        var t = 0f;
        while (t < 1)
        {
            // With timeToMove 1 at 60 frames per second, t grows by about 0.017 a frame and passes
            // 1 after about 60 frames.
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


        if (timer > 1f)
        {
            // Called with an argument, this resolves to Unity's Object.Destroy rather than this
            // class's parameterless Destroy.
            Destroy(go);
            col.enabled = true;
            meshrenderer.enabled = true;
            startTimer = false;
            timer = timer - timer;
            Debug.Log(timer);
        }



    }
}
