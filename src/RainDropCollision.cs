/*
 * Removes a rain drop on any collision. When the drop enters the trigger named "Board", it reports
 * its position and rotation to BoardCall.Add, spawns its destruction effect and fires a medium
 * haptic. Hitting "Chicken" or its clone spawns the effect at the drop's own pose. Blocks named
 * "1" to "24" spawn it two units lower with identity rotation, and "Floor" adds nothing.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using MoreMountains.NiceVibrations;

public class RainDropCollision : MonoBehaviour
{
    private Rigidbody rb;
    public GameObject rainDropDestruc;
    private BoardCall board;
    private bool gameOn = false;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // BoardCall is found once, and the Board trigger needs it to be non-null.
        board = FindObjectOfType<BoardCall>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {
            board.Add(transform.position.x,
                transform.position.y,
                transform.position.z,
                transform.rotation);
            // The effect keeps the drop's own position and rotation, as in the Chicken case.
            Instantiate(rainDropDestruc,
            new Vector3(transform.position.x,
            transform.position.y,
             transform.position.z),
             transform.rotation);

            MMVibrationManager.Haptic(HapticTypes.MediumImpact);
            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // The drop is destroyed on every collision, whatever it hits. Unity destroys at the end of
        // the frame, so the checks below still run and can still spawn an effect from the current
        // transform.
        Destroy(this.gameObject);
        if (collision.collider.name == "Chicken" || collision.collider.name == "Chicken(Clone)")
        {
            Instantiate(rainDropDestruc,
             new Vector3(transform.position.x,
             transform.position.y,
              transform.position.z),
              transform.rotation);
            Destroy(this.gameObject);
        }

        // Only exact names match, so a numbered block created with Instantiate would have
        // "(Clone)" appended and is not caught here.
        if (collision.collider.name == "1" ||
             collision.collider.name == "2" ||
             collision.collider.name == "3" ||
             collision.collider.name == "4" ||
             collision.collider.name == "5" ||
             collision.collider.name == "6" ||
             collision.collider.name == "7" ||
             collision.collider.name == "8" ||
             collision.collider.name == "9" ||
             collision.collider.name == "10" ||
             collision.collider.name == "11" ||
             collision.collider.name == "12" ||
             collision.collider.name == "13" ||
             collision.collider.name == "14" ||
             collision.collider.name == "15" ||
             collision.collider.name == "16" ||
             collision.collider.name == "7" ||
             collision.collider.name == "8" ||
             collision.collider.name == "9" ||
             collision.collider.name == "10" ||
             collision.collider.name == "11" ||
             collision.collider.name == "12" ||
             collision.collider.name == "13" ||
             collision.collider.name == "14" ||
             collision.collider.name == "15" ||
             collision.collider.name == "16" ||
             collision.collider.name == "17" ||
             collision.collider.name == "18" ||
             collision.collider.name == "19" ||
             collision.collider.name == "20" ||
             collision.collider.name == "21" ||
             collision.collider.name == "22" ||
             collision.collider.name == "23" ||
             collision.collider.name == "24")
        {
            // For a drop at y = 6 the effect appears at y = 4.
            Instantiate(rainDropDestruc,
           new Vector3(transform.position.x,
            transform.position.y - 2,
             transform.position.z),
           Quaternion.Euler(0, 0, 0));
            Destroy(this.gameObject);
        }

        if (collision.collider.name == "Floor")
        {
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
