/*
 * Swaps a block for a broken copy and later pulls that copy's pieces back to restore the block.
 * Destroy spawns destroyedVersion at the block's last recorded position and hides the block's mesh
 * and collider. Move, after a one-second wait, or MoveNow then glides the copy's first four
 * children back onto the block. Update tracks the block's position and runs a timer that the glide
 * starts; after one second it deletes the copy and shows the block again. Destroy must run before
 * any move call, since go is set only there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Right2Block : MonoBehaviour
{

    public GameObject destroyedVersion;
    public MeshRenderer meshrenderer;
    /// <summary>
    /// Broken copy from the latest Destroy call; it needs at least four children for
    /// MoveToPosition.
    /// </summary>
    GameObject go;
    BoxCollider col; 
    float x;
    float y;
    float z;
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
        // x, y and z hold the position read in the last Update, which may lag this frame's.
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
        StartCoroutine(MoveToPosition(1));
        StartCoroutine(fixAngDrag());
        
    }

    public IEnumerator fixAngDrag()
    {
        yield return new WaitForSeconds(2.4f);
        
    }

    public IEnumerator MoveToPosition(float timeToMove)
    {
       
         startTimer = true;
        var currentPos1 = go.transform.GetChild(0).position;
        var currentPos2 = go.transform.GetChild(1).position;
        var currentPos3 = go.transform.GetChild(2).position;
        var currentPos4 = go.transform.GetChild(3).position;
        var t = 0f;
        while(t < 1)
        {
            t += Time.deltaTime / timeToMove;
            // The target is rebuilt from x, y and z each frame, so the pieces follow the block if
            // it moves during the glide.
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

        

        if (startTimer == true)
        {
            timer += Time.deltaTime;
        }

        if(timer > 1)
        {
            Destroy(go);
            col.enabled = true;
            meshrenderer.enabled = true;
            startTimer = false;
            // Subtracting timer from itself resets it to zero for the next restore.
            timer -= timer;
        }
        
               
    }
}
