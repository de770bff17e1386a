/*
 * Handles a falling asteroid's contacts. Entering the board trigger scores it through BoardCall
 * and then, by the asteroid's x position, calls one TileHandler removal method. Hitting the floor,
 * a coin, the chicken or a numbered tile only plays effects and removes it. Start must run first,
 * since it looks up the shared TileHandler and BoardCall and starts the trail sound that every
 * exit path stops. Each exit destroys both this object and the separate Trail object.
 */
using UnityEngine;

public class AsteroidCollision : MonoBehaviour
{
    private Rigidbody rb;
    public GameObject explosion;
    public GameObject destruction;
    public AudioSource trailSound;
    public GameObject splash;
    private bool gameOn;
    BoardCall board;
    TileHandler tileHandler;

    public GameObject Trail;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        tileHandler = FindObjectOfType<TileHandler>();
        board = FindObjectOfType<BoardCall>();
        trailSound.Play();
    }

    /// <summary>
    /// Matches the board by its exact object name, so a renamed board object would never score.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {
            // BoardCall only scores while its own play flag is on, but the effects and tile calls
            // below run either way.
            board.AddAsteroid(transform.position.x, transform.position.y, transform.position.z, transform.rotation);
            Destroy(Trail);
            // Both effects are placed at z = 0 rather than at the asteroid's depth.
            Instantiate(destruction, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.Euler(0, 0, 0));
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.Euler(0, 0, 0));
            // Destroy takes effect at the end of the frame, so the sound stop and the x checks
            // below still read this object's transform.
            Destroy(gameObject);
            trailSound.Stop();
            // The right-hand bands don't overlap, so one hit calls at most one method: x = 4.0
            // calls only DestroyFarRight, x = 3.0 only DestroyTwoRights, and x = 1.5 only
            // DestroyAllRight.
            if(transform.position.x > 3.88f)
            {
                tileHandler.DestroyFarRight();
            }
            if (transform.position.x > 2.67f)
            {
                if (transform.position.x < 3.87f)
                {
                    tileHandler.DestroyTwoRights();
                }
            }
            if (transform.position.x > 0)
            {
                if (transform.position.x < 2.66f)
                {
                    tileHandler.DestroyAllRight();
                }
            }

            // The left bands mirror the right with slightly different limits: x = -3.0 falls in
            // (-3.6, -2.56) and calls DestryTwoLeft, and x = -1.0 falls in (-2.55, -0.1) and calls
            // DestroyAllLeft.
            if (transform.position.x < -3.7f)
            {
                tileHandler.DestroyFarLeft();
            }
            if (transform.position.x < -2.56f)
            {
                if (transform.position.x > -3.6f)
                {
                    tileHandler.DestryTwoLeft();
                }
            }
            if (transform.position.x < -.1f)
            {
                if (transform.position.x > -2.55f)
                {
                    tileHandler.DestroyAllLeft();
                }
            }
        }
    }
    
    /// <summary>
    /// Physical, non-trigger contacts only remove the asteroid with effects; none of these paths
    /// scores.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // Floor, coin and chicken hits spawn only the explosion, at z = 0.
        if(collision.collider.name == "Floor" || collision.collider.name == "Coin(Clone)" || collision.collider.name == "Chicken")
        {
            Destroy(gameObject);
            Destroy(Trail);
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.Euler(0, 0, 0));
            trailSound.Stop();
        }
        // Colliders named 1 to 24 get both effects; the explosion keeps the asteroid's z while the
        // destruction effect is flattened to z = 0.
        if (collision.collider.name == "1" || collision.collider.name == "2" || collision.collider.name == "3" || collision.collider.name == "4" || collision.collider.name == "5" ||
            collision.collider.name == "6" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" ||
            collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" ||
            collision.collider.name == "16" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" ||
            collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" ||
            collision.collider.name == "16" || collision.collider.name == "17" || collision.collider.name == "18" || collision.collider.name == "19" || collision.collider.name == "20" ||
            collision.collider.name == "21" || collision.collider.name == "22" || collision.collider.name == "23" || collision.collider.name == "24")
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(0, 0, 0));
            Instantiate(destruction, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);
            Destroy(Trail);
            trailSound.Stop();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
