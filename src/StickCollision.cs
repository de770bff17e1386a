/*
 * Controls a falling stick. On start it spins it with a random whole-number torque about z. When
 * it hits the Board trigger or certain named colliders, it replaces itself with a destruction
 * prefab at the same pose. When it hits the Floor, it spawns a splash 2 units higher instead.
 */
using UnityEngine;

public class StickCollision : MonoBehaviour
{
    Rigidbody rb;
    public GameObject stickDestruc;
    public GameObject Splash;
    BoardCall board;
    bool gameOn = false;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();

        board = FindObjectOfType<BoardCall>();
        // The integer Random.Range(0, 5) gives 0 to 4, applied as a VelocityChange so mass plays
        // no part; a roll of 0 leaves the stick without spin.
        rb.AddTorque(new Vector3(0, 0, Random.Range(0, 5)), ForceMode.VelocityChange);

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {

            Instantiate(stickDestruc, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);
        }
    }

        private void OnCollisionEnter(Collision collision)
    {
        // Names must match exactly, including the "(Clone)" suffix that Unity adds to instantiated
        // copies, which is why Chicken is listed both with and without it.
        if (collision.collider.name == "Chicken" || collision.collider.name== "Chicken(Clone)" || collision.collider.name == "GoldCube(Clone)" || collision.collider.name == "Asteroid(Clone)")

        {
           

           

            Instantiate(stickDestruc, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
            Destroy(gameObject);

        }



        if (collision.collider.name == "Floor")

        {

            Instantiate(Splash, new Vector3(transform.position.x, transform.position.y + 2, transform.position.z), transform.rotation);
            Destroy(gameObject);

        }

    }


    void Update()
    {
        
    }
}
