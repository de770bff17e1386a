/*
 * Handles a right-side train passing through the object named "Board". On entry it shakes the
 * camera, plays the hit sound, adds 15 points, fires a heavy haptic, has TileHandler remove all
 * right blocks on its train timing, and calls trainHit. On exit it calls trainHit again. run
 * starts the train animation one second after it is started as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.NiceVibrations;

public class TrainCollision : MonoBehaviour
{
    private Rigidbody rb;
    public Animation ani;
    private bool gameOn;
    private BoardCall board;
    private TileHandler tileHandler;
    private Manager manager;
    public GameObject pEffect;
    public GameObject warning;
    private int once;
    public AudioSource sound;
    public AudioSource hit;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        tileHandler = FindObjectOfType<TileHandler>();
        board = FindObjectOfType<BoardCall>();
        manager = FindObjectOfType<Manager>();
    }

    public IEnumerator run () {
        yield return new WaitForSeconds(1f);
        ani.Play();
       
    }

    /// <summary>
    /// The name must match exactly, so a collider named for example "Board(Clone)" triggers
    /// nothing.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if (other.name == "Board") {
            EZCameraShake.CameraShaker.Instance.ShakeOnce(6f, 6f, 0.1f, 1f);
            hit.Play();
            manager.AddScore(15);
            MMVibrationManager.Haptic(HapticTypes.HeavyImpact, false);
            // Score, sound and shake happen even when TileHandler ignores this call because the
            // right side is removed or the game is off.
            tileHandler.TrainDestoryAllRight();
            manager.trainHit();
            
        }
    }

    /// <summary>
    /// trainHit is called on both entry and exit, so one pass through the board calls it twice.
    /// </summary>
    private void OnTriggerExit (Collider other) {
        if (other.name == "Board") {
            manager.trainHit();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
