using System.Collections;
using UnityEngine;

public class LaserCollision : MonoBehaviour
{

    Rigidbody rb;

    bool can;


    bool backToNorm;

    public Animator animator;

    public GameObject hitMarker;

    public GameObject board;

    Manager manager;

    TileHandler tileHandler;

    public GameObject ParticleEffect;


    int s;
    bool down;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        manager = FindObjectOfType<Manager>();
        tileHandler = FindObjectOfType<TileHandler>();
    }

    /// <summary>
    /// Waits three seconds, then sets the Animator bool "Move1", the name Manager clears on laserAni.
    /// </summary>
    IEnumerator LaserOne()
    {
        yield return new WaitForSeconds(3f);
        animator.SetBool("Move1", true);
    }


    /// <summary>
    /// Only type 1 starts a laser; every other value is ignored.
    /// </summary>
    public void TypeOfLaser(int n)
    {
        switch (n)
        {
            case 1:
                StartCoroutine(LaserOne());
                break;
        }
    }


    /// <summary>
    /// Hits are matched by object name, so a renamed board or tile stops scoring without any error.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.name == "Board")
        {

            // Magnitude 2, roughness 4, 0.1 s fade in, 0.8 s fade out.
            EZCameraShake.CameraShaker.Instance.ShakeOnce(2f, 4f, .1f, .8f);
            down = true;
        }


        if (other.name == "FarRight")
        {
            Instantiate(hitMarker, new Vector3(other.transform.position.x, other.transform.position.y,
            other.transform.position.z), transform.rotation);

            manager.AddScore(3);
        }


        if (other.name == "Right2")
        {
            manager.AddScore(3);
            Instantiate(hitMarker, new Vector3(other.transform.position.x, other.transform.position.y,
            other.transform.position.z), transform.rotation);
        }

        if (other.name == "Right1")
        {
            manager.AddScore(3);
            Instantiate(hitMarker, new Vector3(other.transform.position.x, other.transform.position.y,
            other.transform.position.z), transform.rotation);
            // Right1 is the only tile that also calls DestroyAllRight on the tile handler.
            tileHandler.DestroyAllRight();
        }

        if (other.name == "MiddleRight")
        {

            Instantiate(hitMarker, new Vector3(other.transform.position.x, other.transform.position.y,
            other.transform.position.z), transform.rotation);
            manager.AddScore(3);
        }


    }



    public void OnTriggerExit(Collider other)
    {
        if (other.name == "Board")
        {
            down = false;

        }

    }



    // Update is called once per frame
    void Update()
    {



        if (down)
        {
        }
    }
}
