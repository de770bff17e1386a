/*
 * Removes a burst drop on its first contact. Entering the board trigger scores it through
 * BoardCall.AddBurst and leaves a splash effect, while physical contacts destroy it and add the
 * effect only for the chicken or a numbered tile. Start must run first to look up the BoardCall.
 */
using UnityEngine;

public class BurstCollision : MonoBehaviour
{
    private Rigidbody rb;
    public GameObject rainDropDestruc;
    BoardCall board;
    private bool gameOn;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        board = FindObjectOfType<BoardCall>();
    }

    private void OnTriggerEnter(Collider other)
    {
        // Matches the board by name; the effect copies the drop's own position and rotation.
        if (other.name == "Board")
        {
            board.AddBurst(transform.position.x, transform.position.y, transform.position.z, transform.rotation);
            Instantiate(rainDropDestruc, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);
        }
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Every physical contact removes the drop, whatever it hit; Destroy runs at the end of the
        // frame, so the checks below still run and read the position.
        Destroy(gameObject);
        // Both the scene chicken and spawned copies count.
        if (collision.collider.name == "Chicken" || collision.collider.name == "Chicken(Clone)")
        {
            Instantiate(rainDropDestruc, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);
        }

        // On tiles named 1 to 24, the effect spawns 2 units below the drop and unrotated.
        if (collision.collider.name == "1" || collision.collider.name == "2" || collision.collider.name == "3" || collision.collider.name == "4" || collision.collider.name == "5" ||
            collision.collider.name == "6" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" ||
            collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" ||
            collision.collider.name == "16" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" ||
            collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" ||
            collision.collider.name == "16" || collision.collider.name == "17" || collision.collider.name == "18" || collision.collider.name == "19" || collision.collider.name == "20" ||
            collision.collider.name == "21" || collision.collider.name == "22" || collision.collider.name == "23" || collision.collider.name == "24")
        {
            Instantiate(rainDropDestruc, new Vector3(transform.position.x, transform.position.y - 2, transform.position.z), Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);
        }

        // Floor hits leave no effect.
        if (collision.collider.name == "Floor")
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
