/*
 * Replaces the block with a broken prefab and slides the prefab's first four child pieces back to
 * the block's position. It then brings the intact block back. Destroy has to be called first: it
 * instantiates the prefab at the position Update cached and disables the renderer, board and
 * collider. Move, after a one-second wait, or MoveNow starts the lerp and the timer. Update
 * destroys the prefab and re-enables the block once more than one second has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FarRightBlock : MonoBehaviour {
	public GameObject destroyedVersion;
	public MeshRenderer meshrenderer;
	public MeshRenderer Board;

	GameObject go ;
	 BoxCollider col ;
	float x ;
	float y ;
	float z ;
	 float timer ;
	 bool startTimer ;
	IEnumerator cor ;
    // Use this for initialization
    void Start () {
		col = this.gameObject.GetComponent<BoxCollider> ();      
    }
    public void Destroy(){
		go = Instantiate (destroyedVersion, new Vector3 (x, y, z), this.transform.rotation);
		meshrenderer.enabled = false;
		Board.enabled = false;
		col.enabled = false;
    }
	public IEnumerator Move(){

		yield return new WaitForSeconds (1f);
		MoveNow ();
	}
	public void MoveNow(){

		StartCoroutine (MoveToPosition (1f));
		StartCoroutine (fixAngDrag());
	}
	public IEnumerator fixAngDrag(){
		yield return new WaitForSeconds (2.4f);
	}
	public IEnumerator MoveToPosition(float timeToMove){

		startTimer = true;
		var currentPos1 = go.transform.GetChild (0).position;
		var currentPos2 = go.transform.GetChild (1).position;
		var currentPos3 = go.transform.GetChild (2).position;
		var currentPos4 = go.transform.GetChild (3).position;
		float t = 0f;
		while (t < 1f)
		{
			t += Time.deltaTime / timeToMove;
			// The lerp end point is read from x, y and z each frame, so the pieces track the block
			// if it moves. With timeToMove 1, t reaches 1 after about one second of frames.
			go.transform.GetChild(0).position = Vector3.Lerp(currentPos1, new Vector3(x,y,z), t);
		
			go.transform.GetChild (0).rotation = this.transform.rotation;
			go.transform.GetChild(1).position = Vector3.Lerp(currentPos2, new Vector3(x,y,z), t);

			go.transform.GetChild (1).rotation = this.transform.rotation;
			go.transform.GetChild(2).position = Vector3.Lerp(currentPos3, new Vector3(x,y,z), t);

			go.transform.GetChild (2).rotation = this.transform.rotation;
			go.transform.GetChild(3).position = Vector3.Lerp(currentPos4, new Vector3(x,y,z), t);

			go.transform.GetChild (3).rotation = this.transform.rotation;
			yield return null;
		}
	}
    // Update is called once per frame
    void Update () {

		x = this.transform.position.x;
		y = this.transform.position.y;
		z = this.transform.position.z;
		if(startTimer == true){
		timer += Time.deltaTime;
		}
		if (timer > 1f) {
			// The single-argument call binds to Object.Destroy for the prefab instance rather than
			// the parameterless Destroy above.
			Destroy (go);
			col.enabled = true;
			meshrenderer.enabled = true;
			Board.enabled = true;
			startTimer = false;
			// Zeroes the timer so a later MoveToPosition starts counting from scratch.
			timer -= timer;
		}
	}
}
