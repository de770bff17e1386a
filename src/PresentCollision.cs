/*
 * Turns a present into a reward when the object named exactly "Chicken" hits it. Effects spawn, 20
 * coins go to the Manager, the CoinsText animation plays, the camera shakes, a heavy haptic fires
 * and the present is removed.
 */
using UnityEngine;
using EZCameraShake;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;
using GoogleMobileAds.Api;

public class PresentCollision : MonoBehaviour
{
    public GameObject presentExplosion;
    private Manager manager;
    private CoinsText coinsAni;
    public GameObject confettiRight;
    public GameObject confettiLeft;

    // Use this for initialization
    void Start()
    {
        manager = FindObjectOfType<Manager>();
        coinsAni = FindObjectOfType<CoinsText>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.name == "Chicken")
        {
            Instantiate(presentExplosion, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z), Quaternion.Euler(0, 0, 0));
            // Confetti appears at fixed world positions, not relative to the present, with each
            // emitter turned -90 degrees about X.
            Instantiate(confettiLeft, new Vector3(-3.4f, -6.87f, 3.21f), Quaternion.Euler(-90, 0, 0));
            Instantiate(confettiRight, new Vector3(1.87f, -6.87f, -3.76f), Quaternion.Euler(-90, 0, 0));
            manager.AddCoin(20);
            coinsAni.Play();
            CameraShaker.Instance.ShakeOnce(5f, 5f, .1f, .2f);
            MMVibrationManager.Haptic(HapticTypes.HeavyImpact);
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
