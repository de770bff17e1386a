/*
 * Left-side counterpart of the train handler. On entering "Board" it adds 15 points, plays the hit
 * sound, haptic and camera shake, and calls DestroyAllLeft, which regrows after two seconds and
 * sets the left animator's "Yes" to false. It also calls trainHit on entry and again on exit. run
 * waits three seconds, not one, before starting the animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.NiceVibrations;

public class TrainCollisionLeft : MonoBehaviour
{
    private Rigidbody rb;
    public Animation ani;
    private bool gameOn;
    private BoardCall board;
    private TileHandler tileHandler;
    private Manager manager;
    public GameObject pEffect;
    public GameObject warning;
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
        yield return new WaitForSeconds(3f);
        ani.Play();
    }

    private void OnTriggerExit (Collider other) {
        if (other.name == "Board") {
            manager.trainHit();
        }
    }

    /// <summary>
    /// Uses DestroyAllLeft rather than a train-specific variant, so the left blocks regrow on the
    /// normal two-second delay.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if (other.name == "Board") {
            manager.AddScore(15);
            hit.Play();
            MMVibrationManager.Haptic(HapticTypes.HeavyImpact, false);
            EZCameraShake.CameraShaker.Instance.ShakeOnce(6f, 6f, 0.1f, 1f);
            tileHandler.DestroyAllLeft();
            manager.trainHit();
        }
    }

    void Update()
    {
      
    }
}
