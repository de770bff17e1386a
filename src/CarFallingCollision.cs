/*
 * Drives a falling car: it spawns its own trail one unit above itself, keeps the trail there each
 * frame, and starts its engine sound half a second after spawning. Entering the board trigger
 * scores it through BoardCall.AddCar. Hitting the chicken, another falling object, a numbered tile
 * or the floor removes it without scoring. Every exit destroys the car and its trail object go and
 * stops the sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarFallingCollision : MonoBehaviour
{
    private Rigidbody rb;
    public GameObject explosion;
    BoardCall board;
    public GameObject trail;
    private bool gameOn;
    /// <summary>
    /// This is the trail instance owned by the car; it is spawned without a parent, so Update moves
    /// it and every exit destroys it explicitly.
    /// </summary>
    GameObject go;
    public AudioSource carSound;
    int num;

    // Start is called before the first frame update
    void Start()
    {
        board = FindObjectOfType<BoardCall>();
        go = Instantiate(trail, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
        StartCoroutine(playCarSound());

        
    }
    /// <summary>
    /// If the car is destroyed within the 0.5 s wait, the coroutine ends with it and the sound
    /// never starts.
    /// </summary>
    IEnumerator playCarSound()
    {
        
        yield return new WaitForSeconds(.5f);
        
        carSound.Play();
    }
    private void OnTriggerEnter(Collider other)
    {
        // The engine sound stops before scoring, because AddCar plays its own hit clip.
        if (other.name == "Board")
        {
            carSound.Stop();
            board.AddCar(transform.position.x, transform.position.y, transform.position.z, transform.rotation);
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y - 2, transform.position.z), Quaternion.Euler(0, 0, 0));
            Destroy(go);
            Destroy(gameObject);
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Crashes with the chicken or another spawned falling object explode 2 units below the car
        // without scoring.
        if (collision.collider.name == "Chicken" || collision.collider.name == "Chicken(Clone)" || collision.collider.name == "Asteroid(Clone)" || collision.collider.name == "CopCar(Clone)" ||
           collision.collider.name == "FishTruck(Clone)")
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y - 2, transform.position.z), Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);
            Destroy(go);
            carSound.Stop();
        }
        
        // Numbered tiles 1 to 24 get the same explosion.
        if (collision.collider.name == "1" || collision.collider.name == "2" || collision.collider.name == "3" || collision.collider.name == "4" || collision.collider.name == "5" ||
            collision.collider.name == "6" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" ||
            collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" ||
            collision.collider.name == "16" || collision.collider.name == "7" || collision.collider.name == "8" || collision.collider.name == "9" || collision.collider.name == "10" ||
            collision.collider.name == "11" || collision.collider.name == "12" || collision.collider.name == "13" || collision.collider.name == "14" || collision.collider.name == "15" ||
            collision.collider.name == "16" || collision.collider.name == "17" || collision.collider.name == "18" || collision.collider.name == "19" || collision.collider.name == "20" ||
            collision.collider.name == "21" || collision.collider.name == "22" || collision.collider.name == "23" || collision.collider.name == "24")
        {
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y - 2, transform.position.z), Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);
            Destroy(go);
            carSound.Stop();
        }


        // Floor hits remove the car with no explosion.
        if (collision.collider.name == "Floor")
        {
            Destroy(gameObject);
            Destroy(go);
            carSound.Stop();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // go is set in Start, which Unity runs before the first Update.
        go.transform.position = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
    }
}
