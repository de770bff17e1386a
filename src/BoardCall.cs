/*
 * Scores hits on the player's board and adjusts the board's physics. Falling objects call one of
 * the Add methods with their position when they enter the board trigger. Each plays its sound, and
 * only while gameOn is true does it spawn a hit marker, add points through Manager and, for
 * heavier objects, shake the camera and vibrate. ColLeft and ColRight, set from outside, narrow
 * the box collider every frame, and gameOn also switches the rigidbody between a heavy,
 * near-frozen state and normal mass. Start must run before any Add call, since it fetches the
 * Manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EZCameraShake;
using MoreMountains.NiceVibrations;

public class BoardCall : MonoBehaviour
{
    Rigidbody rb;

    public GameObject hitMarker;
    public GameObject hitMarkerAsteroid;
    public GameObject hitMarkerStick;
    public GameObject boardHitThree;
    public AudioSource carSound1;
    public AudioSource carSound2;
    public AudioSource addPoint;
    public AudioSource rain1;
    public AudioSource rain2;
    public AudioSource burstSound;
    public AudioSource AsteroidHit;
    private bool gameOn;
    /// <summary>
    /// eX, eY and eZ hold the last hit position; each Add method writes them and reads them
    /// straight back to place its marker.
    /// </summary>
    private float eX;
    private float eY;
    private float eZ;
    private Manager manager;
    private bool left;
    private bool right;
    private Quaternion roty;
    private BoxCollider box;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        manager = FindObjectOfType<Manager>();
        box = GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so it returns 1 or 2 and each rain
    /// clip plays with even odds.
    /// </summary>
    public void PlayRainHit()
    {
        switch (Random.Range(1, 3))
        {
            case 1:
                rain1.Play();
                break;
            case 2:
                rain2.Play();
                break;
        }
    }

    /// <summary>
    /// Same 1-or-2 pick as PlayRainHit, here between the two car clips.
    /// </summary>
    public void PlayCarHit()
    {
        switch (Random.Range(1, 3))
        {
            case 1:
                carSound1.Play();
                break;
            case 2:
                carSound2.Play();
                break;
        }
    }

    /// <summary>
    /// Sets the flag that gates every score change; sounds played before a gameOn check still play
    /// while it is false.
    /// </summary>
    public void isAlive(bool alive)
    {
        gameOn = alive;
    }

    public void ResetPos()
    {
        transform.eulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// rot is not used here, so the marker spawns unrotated; this hit is worth 4 points, the same
    /// as asteroids and cop cars.
    /// </summary>
    public void AddFishTruck(float x, float y, float z, Quaternion rot)
    {
        if (gameOn)
        {
            eX = x;
            eY = y;
            eZ = z;
            Instantiate(hitMarkerAsteroid, new Vector3(eX, eY, eZ), Quaternion.Euler(0, 0, 0));
            manager.AddScore(4);
            addPoint.Play();
            MMVibrationManager.Haptic(HapticTypes.HeavyImpact);
            CameraShaker.Instance.ShakeOnce(5f, 5f, 0f, 1f);
        }
    }

    public void AddCopCar(float x, float y, float z, Quaternion rot)
    {
        // The car sound plays even while gameOn is false; only scoring and feedback are gated.
        PlayCarHit();
        if (gameOn)
        {
            eX = x;
            eY = y;
            eZ = z;
            Instantiate(hitMarkerAsteroid, new Vector3(eX, eY, eZ), Quaternion.Euler(0, 0, 0));
            manager.AddScore(4);
            CameraShaker.Instance.ShakeOnce(5f, 5f, 0f, .5f);
            addPoint.Play();
            MMVibrationManager.Haptic(HapticTypes.MediumImpact);
        }
    }

    /// <summary>
    /// Worth 3 points and uses its own marker prefab; rot is stored in roty, but the marker still
    /// spawns unrotated.
    /// </summary>
    public void AddCar(float x, float y, float z, Quaternion rot)
    {
        PlayCarHit();
        if (gameOn)
        {
            eX = x;
            eY =  y;
            eZ = z;
            roty = rot;
            Instantiate(boardHitThree, new Vector3(eX, eY, eZ), Quaternion.Euler(0, 0, 0));
            manager.AddScore(3);
            addPoint.Play();
            CameraShaker.Instance.ShakeOnce(5f, 5f, 0f, .5f);
            MMVibrationManager.Haptic(HapticTypes.MediumImpact);
        }
    }

    /// <summary>
    /// Unlike the truck and cop car, the marker here takes the asteroid's rotation, and the last
    /// shake argument is 1 rather than the .5 used for cars.
    /// </summary>
    public void AddAsteroid(float x, float y, float z, Quaternion rot)
    {
        if (gameOn)
        {
            eX = x;
            eY = y;
            eZ = z;
            roty = rot;
            Instantiate(hitMarkerAsteroid, new Vector3(eX, eY, eZ), roty);
            manager.AddScore(4);
            addPoint.Play();
            CameraShaker.Instance.ShakeOnce(5f, 5f, 0f, 1f);
            MMVibrationManager.Haptic(HapticTypes.HeavyImpact);
            AsteroidHit.Play();
            
        }
    }

    /// <summary>
    /// Plain hits score 1 and play one of the two rain clips, with no shake or vibration.
    /// </summary>
    public void Add(float x, float y, float z, Quaternion rot)
    {
        if (gameOn)
        {
            eX = x;
            eY=y;
            eZ = z;
            roty = rot;
            Instantiate(hitMarker, new Vector3(eX,eY,eZ), roty);
            manager.AddScore(1);
            addPoint.Play();
            PlayRainHit();
        }
    }
    /// <summary>
    /// burstSound plays before the gameOn check, so a burst is heard even when it scores nothing.
    /// </summary>
    public void AddBurst(float x, float y, float z, Quaternion rot)
    {
        burstSound.Play();
        if (gameOn)
        {
            eX = x;
            eY = y;
            eZ = z;
            roty = rot;
            Instantiate(hitMarker, new Vector3(eX, eY, eZ), roty);
            manager.AddScore(1);
            addPoint.Play();
            MMVibrationManager.Haptic(HapticTypes.MediumImpact);
        }
    }
    public void ColRight(bool r)
    {
        right = r;
    }

    public void ColLeft(bool l)
    {
        left = l;
    }

    /// <summary>
    /// Must be started with StartCoroutine; scoring resumes 4 seconds later, and until then Update
    /// keeps the body heavy.
    /// </summary>
    public IEnumerator Revive()
    {
       
       yield return new WaitForSeconds(4);
       gameOn = true;
       

    }
    // Update is called once per frame
    void Update()
    {
        // The four branches cover every combination of left and right, so each frame sets exactly
        // one shape. The width is 1 when neither side is flagged, .75 shifted away from the
        // flagged side when one is, and .5 centred when both are.
        if(!left && !right)
        {
            box.center = new Vector3(0, .18f, 0);
            box.size = new Vector3(1f, 1.05f, 1);
        }

        if(right && !left)
        {

            box.center = new Vector3(-.12f, .18f, 0);
            box.size = new Vector3(.75f, 1.05f, 1);
        }

        if(left && !right)
        {

            box.center = new Vector3(.125f, .18f, 0);
            box.size = new Vector3(.75f, 1.05f, 1);
        }
        if(left && right)
        {

            box.center = new Vector3(0, .18f, 0);
            box.size = new Vector3(.5f, 1.05f, 1);
        }
        // While play is off, a mass and angularDrag of 10000 all but freeze the board; while play
        // is on, only the mass is set, so angularDrag keeps whatever value it last had.
        if(!gameOn)
        {
            rb.angularDrag = 10000;
            rb.mass = 10000;
        }
        else
        {
            rb.mass = 500;
        }

    }
}
