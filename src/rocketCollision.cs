/*
 * Handles a rocket's impacts. Hitting the board turns into a hit on the tiles, and hitting
 * anything else just blows the rocket up. Start caches the scene's TileHandler and BoardCall and
 * starts the trail sound. Entering the trigger named Board shakes the camera, reports the landing
 * point to the board, spawns an explosion, vibrates, and picks a tile-clearing call from the
 * rocket's x position. Solid hits on the floor, coins, cars or crates named by number spawn an
 * explosion, remove the rocket and its trail, and stop the sound.
 */
using UnityEngine;
using MoreMountains.NiceVibrations;

public class rocketCollision : MonoBehaviour
{
    Rigidbody rb;
    public GameObject explosion;
    public AudioSource rocketTrailSound;
    bool gameOn;
    BoardCall board;
    TileHandler tileHandler;
    public GameObject Trail;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        tileHandler = FindObjectOfType<TileHandler>();
        board = FindObjectOfType<BoardCall>();
        rocketTrailSound.Play();
    }

    //when enters main board
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {
            EZCameraShake.CameraShaker.Instance.ShakeOnce(4f, 4f, .1f, 1f);
            board.AddFishTruck(transform.position.x, transform.position.y, transform.position.z, transform.rotation);
            // Unity defers object destruction to the end of the frame, so the transform reads and
            // calls below still run.
            Destroy(this.gameObject);
            rocketTrailSound.Stop();
            // The explosion is placed at a z of zero, unlike the crate explosion, which keeps the
            // rocket's z.
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.Euler(0, 0, 0));
            MMVibrationManager.Haptic(HapticTypes.HeavyImpact);

            // At most one of the six range checks matches. Above 3.3 clears the far right, 2.44 to
            // 3.3 clears two on the right, and 0 to 2.44 clears all on the right. The left bands
            // mirror this with -3.35, -2.50 and -0.1. For example, x = 2.8 calls only
            // DestroyTwoRights.
            if (transform.position.x > 3.3f)
            {
               tileHandler.DestroyFarRight();
            }

            if (transform.position.x > 2.44f)
            {
                if (transform.position.x < 3.3f)
                {
                    tileHandler.DestroyTwoRights();
                }
            }

            if (transform.position.x > 0f)
            {
                if (transform.position.x < 2.44f)
                {
                    tileHandler.DestroyAllRight();
                }
            }



            // A value exactly on a limit, or from -0.1 to 0, falls in no band and clears nothing.
            if (transform.position.x < -3.35f)
            {
                tileHandler.DestroyFarLeft();
            }

            if (transform.position.x < -2.50f)
            {
                if (transform.position.x > -3.35)
                {
                    tileHandler.DestryTwoLeft();
                }
            }

            if (transform.position.x < -0.1f)
            {
                if (transform.position.x > -2.50f)
                {
                    tileHandler.DestroyAllLeft();
                }
            }
        }



    }

    //when hits mid air
    private void OnCollisionEnter(Collision collision)
    {
        // Objects are matched by exact name, so renamed or differently cloned objects are ignored
        // here.
        if (collision.collider.name == "Floor" || collision.collider.name == "Coin(Clone)" || collision.collider.name == "Chicken"
            || collision.collider.name == "Car(Clone)" || collision.collider.name == "CopCar(Clone)")
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.Euler(0, 0, 0));
            Destroy(this.gameObject);
            Destroy(Trail);
            rocketTrailSound.Stop();
        }

        //when it hits a crate
        if (collision.collider.name == "1" || collision.collider.name == "2" || collision.collider.name == "3" || collision.collider.name == "4" || collision.collider.name == "5" || collision.collider.name == "6"
            || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" || collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13"
            || collision.collider.name == "14" || collision.collider.name == "15" || collision.collider.name == "16" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" || collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13"
            || collision.collider.name == "14" || collision.collider.name == "15" || collision.collider.name == "16" || collision.collider.name == "17" || collision.collider.name == "18" || collision.collider.name == "19" || collision.collider.name == "20" || collision.collider.name == "21" || collision.collider.name == "22" || collision.collider.name == "23" || collision.collider.name == "24")
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(0, 0, 0));
            Destroy(this.gameObject);
            Destroy(Trail);
            rocketTrailSound.Stop();
        }
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
