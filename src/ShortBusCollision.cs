/*
 * Handles a falling vehicle. On start it caches its Rigidbody, finds the scene's TileHandler and
 * BoardCall, and spawns a trail object 1.56 units above itself. When it enters the trigger named
 * "Board", it hands its position and rotation to BoardCall.AddFishTruck, queues its own
 * destruction and spawns an explosion. It then calls the TileHandler destroy method that matches
 * its x position. Solid collisions with the floor, certain named objects, or colliders named with
 * the numbers 1 to 24 spawn an explosion and destroy it.
 */
using UnityEngine;

public class ShortBusCollision : MonoBehaviour
{
    Rigidbody rb;
    public GameObject explosion;
    bool gameOn;

    BoardCall board;
    TileHandler tileHandler;

    GameObject go;
    public GameObject Trail;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        tileHandler = FindObjectOfType<TileHandler>();


        board = FindObjectOfType<BoardCall>();

        // The trail is spawned without a parent and at a fixed upright rotation.
        go = Instantiate(Trail, new Vector3(transform.position.x, transform.position.y + 1.56f, transform.position.z), Quaternion.Euler(0, 0, 0));
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {




            board.AddFishTruck(transform.position.x, transform.position.y, transform.position.z, transform.rotation);
            // Destroy only takes effect at the end of the frame, so the position reads below still
            // see this object's transform.
            Destroy(gameObject);

            // The explosion is placed 4 units lower and at z 0, whatever the vehicle's own z.
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y - 4, 0), Quaternion.Euler(0, 0, 0));






            // X bands: above 4 is far right, 3.1 to 4 is two rights, 0 to 3.1 is all right; the
            // left side mirrors this at -4.04, -3.05 and -0.1. E.g. x 3.5 calls only
            // DestroyTwoRights, while exact boundary values such as x 4 fall into no band.
            if (transform.position.x > 4)
            {
                tileHandler.DestroyFarRight();
            }
            if (transform.position.x > 3.1)
            {
                if (transform.position.x < 4)
                {
                    tileHandler.DestroyTwoRights();
                }

            }

            if (transform.position.x > 0)
            {
                if (transform.position.x < 3.1)
                {
                    tileHandler.DestroyAllRight();
                }

            }



            if (transform.position.x < -4.04f)
            {
                tileHandler.DestroyFarLeft();
            }
            if (transform.position.x < -3.05)
            {
                if (transform.position.x > -4.04f)
                {
                    tileHandler.DestryTwoLeft();
                }
            }
            if (transform.position.x < -.1f)
            {
                if (transform.position.x > -3.05)
                {
                    tileHandler.DestroyAllLeft();
                }
            }



        }
    }

        private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.name == "Floor" || collision.collider.name == "Coin(Clone)" || collision.collider.name == "Chicken" || collision.collider.name == "Car(Clone)" || collision.collider.name == "CopCar(Clone)")

        {
            


           

            // Unlike the board path, this explosion is not followed by any tile destruction.
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y - 4, 0), Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);

        }

        // Names are compared as plain strings, so any collider named with a number from 1 to 24
        // matches. This explosion sits only 2 units lower and keeps the vehicle's z.
        if (collision.collider.name == "1" || collision.collider.name == "2" || collision.collider.name == "3" || collision.collider.name == "4" || collision.collider.name == "5" || collision.collider.name == "6" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" || collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" || collision.collider.name == "16" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" || collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" || collision.collider.name == "16" || collision.collider.name == "17" || collision.collider.name == "18" || collision.collider.name == "19" || collision.collider.name == "20" || collision.collider.name == "21" || collision.collider.name == "22" || collision.collider.name == "23" || collision.collider.name == "24")
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y - 2, transform.position.z), Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);

        }

    }


    void Update()
    {
       
    }
}
