/*
 * Removes a falling tree and spawns an effect in its place, at the tree's position and rotation.
 * Touching the "Board" trigger spawns treeDestruc, and touching "FloorTrig" spawns Splash. A
 * physical collision with a collider named as a chicken, gold cube or asteroid also spawns
 * treeDestruc. In every case the tree object is destroyed.
 */
using UnityEngine;

public class TreeFallCollision : MonoBehaviour
{
    private Rigidbody rb;
    public GameObject treeDestruc;
    public GameObject Splash;
    private BoardCall board;
    private bool gameOn;

    // Start is called before the first frame update
    void Start()
    {
        board = FindObjectOfType<BoardCall>();
    }

    private void OnTriggerEnter(Collider other) {
        if (other.name == "Board") {
             Instantiate(treeDestruc, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);
        }
        // A separate if, not else; both checks use exact names, and one collider has one name, so
        // at most one effect spawns per trigger event.
        if (other.name == "FloorTrig") {
             Instantiate(Splash, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);
        }
    }

     private void OnCollisionEnter(Collision collision) {
        // Names are matched exactly, including the "(Clone)" suffix Unity gives instantiated
        // copies, so a renamed or differently suffixed object passes through.
        if (collision.collider.name == "Chicken"
        || collision.collider.name == "Chicken(Clone)"
        || collision.collider.name == "GoldCube(Clone)"
        || collision.collider.name == "Asteroid(Clone)"
        )
        {
            Instantiate(treeDestruc, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
