/*
 * Destroys a car object on impact and spawns its explosion effect two units below it. When the car
 * enters the trigger named "Board", its position and rotation first go to BoardCall.AddCopCar.
 * Hitting a listed obstacle or a block named "1" to "24" explodes the car, and touching "Floor"
 * removes it with no effect. The BoardCall is looked up once in Start and reused by the trigger
 * handler.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class PinkRaceCarCollision : MonoBehaviour
{
    private Rigidbody rb;
    public GameObject explosion;
    private BoardCall board;
    private bool gameOn = false;

    // Use this for initialization
    void Start () {
        // FindObjectOfType returns null when no BoardCall exists, and the Board trigger below
        // would then throw on the AddCopCar call.
        board = FindObjectOfType<BoardCall>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {
            // Unity defers Destroy to the end of the frame, so the transform is still valid for
            // both calls that read it here.
            board.AddCopCar(transform.position.x,
             transform.position.y,
             transform.position.z,
             transform.rotation);
            // The offset is on world Y only: a car at (4, 5, 0) puts its explosion at (4, 3, 0),
            // always with identity rotation however the car is turned.
            Instantiate(explosion,
           new Vector3(transform.position.x,
           transform.position.y - 2,
           transform.position.z),
            Quaternion.Euler(0, 0, 0));
            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Names are matched exactly, so spawned objects must carry the "(Clone)" suffix Unity adds
        // on Instantiate, and a renamed object falls through every branch.
        if (collision.collider.name == "Chicken" ||
            collision.collider.name == "Chicken(Clone)" ||
            collision.collider.name == "GoldCube(Clone)" ||
            collision.collider.name == "Asteroid(Clone)" ||
            collision.collider.name == "Car(Clone)" ||
            collision.collider.name == "FishTruck(Clone)")
        {
            Instantiate(explosion,
       new Vector3(transform.position.x,
        transform.position.y - 2,
         transform.position.z),
       Quaternion.Euler(0, 0, 0));
            Destroy(this.gameObject);
        }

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
            Instantiate(explosion,
       new Vector3(transform.position.x,
        transform.position.y - 2,
         transform.position.z),
       Quaternion.Euler(0, 0, 0));
            Destroy(this.gameObject);
        }

        // Floor contact removes the car with no explosion.
        if (collision.collider.name == "Floor")
        {
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update () {
        
    }
}
