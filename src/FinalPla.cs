/*
 * Drives the player character: it equips the character chosen in the shop, returns the body to a
 * tilting board at the start of each run, turns and hops it on taps, and ends the run on
 * collisions. Start caches the components and the scene's Manager before Open, because StartPos
 * needs the rigidbody, collider and renderer. StartPos then schedules waitToReturn and
 * BringBackCol, which launch the body upward and later snap it to the origin with jumping allowed
 * again. Each frame, Update reads shared flags: dead keeps the body riding the bird, hit drives
 * short Jump steps along the facing direction, and smosh flattens the body. The collision and
 * trigger handlers set dead, offBoard and smosh, and report each death to Manager.Dead.
 */
using EZCameraShake;
using MoreMountains.NiceVibrations;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FinalPla : MonoBehaviour
{
    /// <summary>
    /// Prefab spawned at the body's position when it falls into FloorTrig.
    /// </summary>
    public GameObject Splash;
    public AudioSource playSplash;

    private float jumpTime;
    private Manager manager;
    private Swoop birdCall;
    public GameObject board;
    private bool hitEnd;
    /// <summary>
    /// Set false on an accepted tap and back to true in any frame when the Jumpy clip is not
    /// playing; the tap gate checks the clip directly, not this flag.
    /// </summary>
    public bool canJump = true;
    /// <summary>
    /// rightRotation and leftRotation pick the facing. They start as right, BringBackCol resets
    /// them to right, and the tap handler flips them only as a pair, so exactly one of them is set.
    /// </summary>
    private bool rightRotation = true;
    /// <summary>
    /// Copied from the current position in every Update before Jump runs, so each Jump step lerps
    /// from where the body stands in that frame.
    /// </summary>
    private Vector3 startPos;
    private Vector3 Direction;
    private bool stopBird;
    private bool offOff;
    /// <summary>
    /// True from StartPos until BringBackCol finishes, which blocks Jump steps while the body is
    /// being returned.
    /// </summary>
    private bool cantJump;
    private BoxCollider boxCollider;
    /// <summary>
    /// Starts true, so taps are ignored and Update keeps the body with the bird until canMove
    /// clears it.
    /// </summary>
    public bool dead = true;
    private MeshRenderer meshRenderer;
    private MoveRestartButton moveRestartButton;
    private MoveLeaderBoard moveLeaderBoard;
    public AudioSource jumpSound;
    public AudioSource playerHit;
    public MeshFilter meshFilter;
    /// <summary>
    /// Set by a tap. While it is set, Update adds to timer and starts a Jump step each frame until
    /// timer reaches 0.11 s.
    /// </summary>
    private bool hit;
    public AudioSource coinSound;

    private bool startLerp;
    private Vector3 Right;
    public GameObject bird;
    private JumpAni jump;
    private float timer;
    private float glitchTimer;
    private bool moved;
    private bool hitRight;
    private CoinsText coinsAni;
    private bool right;
    private bool left;
    private bool both;
    private bool startRestartLerp;
    private bool leftRotation;
    private int rotateCounterLeft;
    private int rotateCounterRight;
    /// <summary>
    /// Set on vehicle and laser deaths; Update then squashes the scale toward (1, 0.1, 1.1) until
    /// StartPos clears it.
    /// </summary>
    private bool smosh;
    public Animation animation;
    private int n;
    private bool hasBeenHit;
    /// <summary>
    /// While true, Update ignores the mouse for sliding, jumping and turning.
    /// </summary>
    private bool inStore;

    //Meshes
    public Mesh MallardMesh;
    /// <summary>
    /// These meshes and the materials below are paired by the equip methods, and the Chara index in
    /// PlayerPrefs selects among them from 0 to 22.
    /// </summary>
    public Mesh CanadaGooseMesh;
    public Mesh ChickenMesh;
    public Mesh BigFootMesh;
    public Mesh WhiteChickenMesh;
    public Mesh GreenChickenMesh;
    public Mesh FlavourChickenMesh;
    public Mesh BluejayMesh;
    public Mesh RunnerMesh;
    public Mesh BigBueMesh;
    public Mesh EagleMesh;
    public Mesh CardinalMesh;
    public Mesh OwlMesh;
    public Mesh SnowBirdMesh;
    public Mesh PigeonMesh;
    public Mesh WoodPeckerMesh;
    public Mesh CrowMesh;
    public Mesh NinjaMesh;
    public Mesh SeethruMesh;
    public Mesh DrumStickMesh;
    public Mesh BlockMesh;
    public Mesh DiscoMesh;
    public Mesh GoldMesh;
    //Materials
    public Material mallardMat;
    public Material canadaGooseMat;
    public Material chickenMat;
    public Material bigFootMat;
    public Material WhiteChickenMat;
    public Material greenChickenMat;
    public Material flavourChickenMat;
    public Material blueJayMat;
    public Material runnerMat;
    public Material bigBlueMat;
    public Material EagleMat;
    public Material CarindalMat;
    public Material OwlMat;
    public Material SnowBirdMat;
    public Material PigeonMat;
    public Material WoodPeckerMat;
    public Material CrowMat;
    public Material ninjaMat;
    public Material seeThruMat;
    public Material drumStickMat;
    public Material blockMat;
    public Material discoMat;
    public Material goldMat;
    private EndAnimation endAnimation;
    private bool inS;
    private Vector3 endPos;
    private bool offoff;

    public GameObject lights;
    /// <summary>
    /// Lights instance spawned by Disco. Update keeps it above the body while Chara is 21 and
    /// destroys it otherwise.
    /// </summary>
    private GameObject go;
    /// <summary>
    /// Becomes true when the body leaves the BoardDropCollision trigger. Taps, and deaths by
    /// vehicle, train or laser, only act while it is false.
    /// </summary>
    private bool offBoard;
    private Rigidbody rb;
    private bool jumpd;
    private bool jumpAllowed;
    private bool gameOn;
    private bool once;
    private bool hitByObj;

    void Start()
    {
        inS = true;
        rb = GetComponent<Rigidbody>();
        meshRenderer = GetComponent<MeshRenderer>();
        boxCollider = GetComponent<BoxCollider>();
        manager = FindObjectOfType<Manager>();
        birdCall = FindObjectOfType<Swoop>();
        jump = FindObjectOfType<JumpAni>();
        coinsAni = FindObjectOfType<CoinsText>();
        endAnimation = FindObjectOfType<EndAnimation>();

        // Open must come after the lookups above, since StartPos uses the renderer, collider and
        // rigidbody and Open starts a Manager coroutine.
        Open();

        //equips mesh and mat from shop
        if (PlayerPrefs.GetInt("Chara") == 0)
        {
            // PlayerPrefs.GetInt returns 0 when the key is missing, so a fresh install equips
            // Chicken. Each equip method writes back its own index, so exactly one branch matches;
            // a stored value outside 0 to 22 equips nothing.
            Chicken();
        }
        if (PlayerPrefs.GetInt("Chara") == 1)
        {
            Mallard();
        }
        if (PlayerPrefs.GetInt("Chara") == 2)
        {
            CanadaGoose();
        }
        if (PlayerPrefs.GetInt("Chara") == 3)
        {
            BigFoot();
        }
        if (PlayerPrefs.GetInt("Chara") == 4)
        {
            WhiteChicken();
        }
        if (PlayerPrefs.GetInt("Chara") == 5)
        {
            GreenChicken();
        }
        if (PlayerPrefs.GetInt("Chara") == 6)
        {
            FlavourChicken();
        }
        if (PlayerPrefs.GetInt("Chara") == 7)
        {
            Bluejay();
        }
        if (PlayerPrefs.GetInt("Chara") == 8)
        {
            Runner();
        }
        if (PlayerPrefs.GetInt("Chara") == 9)
        {
            BigBlue();
        }
        if (PlayerPrefs.GetInt("Chara") == 10)
        {
            Eagle();
        }
        if (PlayerPrefs.GetInt("Chara") == 11)
        {
            Cardinal();
        }
        if (PlayerPrefs.GetInt("Chara") == 12)
        {
            Owl();
        }
        if (PlayerPrefs.GetInt("Chara") == 13)
        {
            SnowBird();
        }
        if (PlayerPrefs.GetInt("Chara") == 14)
        {
            Pigeon();
        }
        if (PlayerPrefs.GetInt("Chara") == 15)
        {
            WoodPecker();
        }
        if (PlayerPrefs.GetInt("Chara") == 16)
        {
            Crow();
        }
        if (PlayerPrefs.GetInt("Chara") == 17)
        {
            Ninja();
        }
        if (PlayerPrefs.GetInt("Chara") == 18)
        {
            SeeThru();
        }
        if (PlayerPrefs.GetInt("Chara") == 19)
        {
            DrumStick();
        }
        if (PlayerPrefs.GetInt("Chara") == 20)
        {
            Block();
        }
        if (PlayerPrefs.GetInt("Chara") == 21)
        {
            Disco();
        }
        if (PlayerPrefs.GetInt("Chara") == 22)
        {
            ExtraGold();
        }
    }
    public void InStore(bool b)
    {
        // Set from outside to switch off input handling in Update while the store is open.
        inStore = b;
    }
    //for when called from meanu
    public void Open()
    {
        // Starts Manager's waitForEndAnimaton coroutine and then returns the body through
        // StartPos.
        StartCoroutine(manager.waitForEndAnimaton());
        StartPos();
    }

    IEnumerator up()
    {
        // Runs for about 0.1 s. Each frame it first raises the body half a unit, then sets it to
        // the lerp between startPos and that raised point by t.
        float t = 0f;
        float timeToMove = 0.1f;

        while (t < 1f)
        {
            t += Time.deltaTime / timeToMove;
            gameObject.transform.position = Vector3.Lerp(startPos, transform.position += Vector3.up * 0.5f, t);

            yield return null;
        }
    }
    //equips this specific chraracter
    public void Chicken()
    {
        // Each equip method stores its index under Chara and gives the MeshFilter its own copy of
        // the mesh asset, so changes to the filter's mesh leave the asset alone. It then sets the
        // matching material.
        Debug.Log("Chicken");
        PlayerPrefs.SetInt("Chara", 0);
        Mesh newMesh = Instantiate<Mesh>(ChickenMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = chickenMat;
    }
    public void Mallard()
    {
        Mesh newMesh = Instantiate<Mesh>(MallardMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        PlayerPrefs.SetInt("Chara", 1);
        Debug.Log("Mallard");
        meshRenderer.material = mallardMat;
    }
    public void CanadaGoose()
    {
        PlayerPrefs.SetInt("Chara", 2);
        Mesh newMesh = Instantiate<Mesh>(CanadaGooseMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        Debug.Log("CanadaGooseMesh");
        meshRenderer.material = canadaGooseMat;
    }
    public void BigFoot()
    {
        PlayerPrefs.SetInt("Chara", 3);
        Mesh newMesh = Instantiate<Mesh>(BigFootMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        Debug.Log("BigFootMesh");
        meshRenderer.material = bigFootMat;
    }
    public void WhiteChicken()
    {
        PlayerPrefs.SetInt("Chara", 4);
        Mesh newMesh = Instantiate<Mesh>(WhiteChickenMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = WhiteChickenMat;
    }
    public void GreenChicken()
    {
        PlayerPrefs.SetInt("Chara", 5);
        Mesh newMesh = Instantiate<Mesh>(GreenChickenMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = greenChickenMat;

    }
    public void FlavourChicken()
    {
        PlayerPrefs.SetInt("Chara", 6);
        Mesh newMesh = Instantiate<Mesh>(FlavourChickenMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = flavourChickenMat;
    }
    public void Bluejay()
    {
        PlayerPrefs.SetInt("Chara", 7);
        Mesh newMesh = Instantiate<Mesh>(BluejayMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = blueJayMat;
    }
    public void Runner()
    {
        PlayerPrefs.SetInt("Chara", 8);
        Mesh newMesh = Instantiate<Mesh>(RunnerMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = runnerMat;
    }
    public void BigBlue()
    {
        PlayerPrefs.SetInt("Chara", 9);
        Mesh newMesh = Instantiate<Mesh>(BigBueMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = bigBlueMat;
    }
    public void Eagle()
    {
        PlayerPrefs.SetInt("Chara", 10);
        Mesh newMesh = Instantiate<Mesh>(EagleMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = EagleMat;
    }
    public void Cardinal()
    {
        PlayerPrefs.SetInt("Chara", 11);
        Mesh newMesh = Instantiate<Mesh>(CardinalMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = CarindalMat;
    }
    public void Owl()
    {
        PlayerPrefs.SetInt("Chara", 12);
        Mesh newMesh = Instantiate<Mesh>(OwlMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = OwlMat;
    }
    public void SnowBird()
    {
        PlayerPrefs.SetInt("Chara", 13);
        Mesh newMesh = Instantiate<Mesh>(SnowBirdMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = SnowBirdMat;
    }
    public void Pigeon()
    {
        PlayerPrefs.SetInt("Chara", 14);
        Mesh newMesh = Instantiate<Mesh>(PigeonMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = PigeonMat;
    }
    public void WoodPecker()
    {
        PlayerPrefs.SetInt("Chara", 15);
        Mesh newMesh = Instantiate<Mesh>(WoodPeckerMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = WoodPeckerMat;
    }
    public void Crow()
    {
        PlayerPrefs.SetInt("Chara", 16);
        Mesh newMesh = Instantiate<Mesh>(CrowMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = CrowMat;
    }
    public void Ninja()
    {
        PlayerPrefs.SetInt("Chara", 17);
        Mesh newMesh = Instantiate<Mesh>(NinjaMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = ninjaMat;
    }
    public void SeeThru()
    {
        PlayerPrefs.SetInt("Chara", 18);
        Mesh newMesh = Instantiate<Mesh>(SeethruMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = seeThruMat;
    }
    public void DrumStick()
    {
        PlayerPrefs.SetInt("Chara", 19);
        Mesh newMesh = Instantiate<Mesh>(DrumStickMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = drumStickMat;
    }
    public void Block()
    {
        PlayerPrefs.SetInt("Chara", 20);
        Mesh newMesh = Instantiate<Mesh>(BlockMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = blockMat;
    }
    public void Disco()
    {
        PlayerPrefs.SetInt("Chara", 21);
        Mesh newMesh = Instantiate<Mesh>(DiscoMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = discoMat;
        //spawn lights pefab
        Destroy(go);
        go = Instantiate(lights, new Vector3(transform.position.x,transform.position.y,transform.position.z), Quaternion.Euler(0, 0, 0));
    }
    public void ExtraGold()
    {
        PlayerPrefs.SetInt("Chara", 22);
        Mesh newMesh = Instantiate<Mesh>(GoldMesh);
        gameObject.GetComponent<MeshFilter>().mesh = newMesh;
        meshRenderer.material = goldMat;
    }

    //jump function
    IEnumerator Jump(float amount)
    {
         // Because of the yield break, only the first pass of the loop runs, so each call moves
         // the body once, in the frame it starts. Update starts one such step per frame while hit
         // is set.
         float t = 0f;
        float timeToMove = 0.11f;

        while (t < 1f)
        {

            t += Time.deltaTime / timeToMove;
            //equations to make all characters jump higher or longer
            gameObject.transform.position = Vector3.Lerp(startPos, transform.position += transform.up * 0.9f, t);
            // Example at 60 fps: t ≈ 0.0167 / 0.11 ≈ 0.15. With startPos equal to the position,
            // the up step leaves the body about 0.14 higher. Adding 0.8 along right and lerping
            // again nets about 0.02 up and 0.12 along right from startPos for that frame.
            gameObject.transform.position = Vector3.Lerp(startPos, transform.position += transform.right * amount , t);
           

            yield break;
        }

    }

    IEnumerator Unfreeze()
    {
        // Clears only the Y freeze bit, leaving any X or Z freeze in place.
        yield return new WaitForSeconds(0.25f);
        rb.constraints &= ~RigidbodyConstraints.FreezePositionY;


    }
    public void rev()
    {
        StartPos();

    }

    public void StartPos()
    {
        cantJump = true;
        // Parks the body at (0, -5, 0) with every position axis frozen and the collider off, so
        // nothing can hit it while it waits. X and Z stay frozen afterwards, because waitToReturn
        // releases only Y.
        gameObject.transform.position = new Vector3(0, -5f, 0);
        meshRenderer.enabled = true;
        boxCollider.enabled = false;
        smosh = false;
        transform.localScale = new Vector3(1f, 1f, 1f);
        rb.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY |
            RigidbodyConstraints.FreezePositionZ;
        StartCoroutine(waitToReturn());
  

    }
    public IEnumerator BringBackCol()
    {
        // Started by waitToReturn, so this fires about 1.35 s after StartPos. It re-enables the
        // collider, faces right, allows jumping and snaps the body to the origin.
        yield return new WaitForSeconds(1.25f);
        boxCollider.enabled = true;
        offBoard = false;
        rightRotation = true;
        leftRotation = false;
        cantJump = false;
        transform.position = new Vector3(0, 0, 0);


    }

    IEnumerator waitToReturn()
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(BringBackCol());
        startRestartLerp = true;
        // Y is unfrozen before the VelocityChange impulse so that the upward launch of 11.25 units
        // per second can move the body at all.
        rb.constraints &= ~RigidbodyConstraints.FreezePositionY;
        startLerp = true;
        rb.AddForce(0, 11.25f, 0, ForceMode.VelocityChange);
    }

    private void OnCollisionEnter(Collision collision)
    {
        Debug.Log("Colliding with " + collision.collider.name);

        // The coin sound plays whether or not the player is dead.
        if (collision.collider.name == "Coin(Clone)")
        {
            coinSound.Play();
           
        }
        if (dead == false)
        {
           

            // Ground hits hide the body and report Manager.Dead(false, true), the same pair that
            // the floor and train triggers use.
            if (collision.collider.name == "default" ||
                collision.collider.name == "GrassyMountain6")
            {
                boxCollider.enabled = false;
                manager.Dead(false, true);
                boxCollider.enabled = false;
                meshRenderer.enabled = false;
                dead = true;
                playerHit.Play();
                hitByObj = true;
                hasBeenHit = true;
            }
        }

        // Vehicle and obstacle hits count only while the player is alive and on the board. They
        // flatten the body instead of hiding it, leave the collider on, and report
        // Manager.Dead(true, false), the pair the lasers also use.
        if (dead == false && offBoard == false)
        {
           
            if (
                collision.collider.name == "WhiteCar(Clone)" ||
            collision.collider.name == "SmallRedCar(Clone)" ||
            collision.collider.name == "TruckBlue(Clone)" ||
              collision.collider.name == "DarkBlueCar(Clone)" ||
            collision.collider.name == "SmallOrangeCar(Clone)" ||
              collision.collider.name == "Apple(Clone)" ||
              collision.collider.name == "GreenCar(Clone)" ||

              collision.collider.name == "Asteroid(Clone)" ||
            collision.collider.name == "BlueRaceCar(Clone)" ||
            collision.collider.name == "YellowRaceCar(Clone)" ||
            collision.collider.name == "Car(Clone)" ||
            collision.collider.name == "CopCar(Clone)" ||
            collision.collider.name == "Truck(Clone)" ||
            collision.collider.name == "NewRaceCar(Clone)" ||
            collision.collider.name == "BlueZar(Clone)" ||
            collision.collider.name == "rocket(Clone)" ||
            collision.collider.name == "PinkRaceCar(Clone)" ||
            collision.collider.name == "Taxi(Clone)")

            {
                manager.Dead(true, false);
                smosh = true;
                MMVibrationManager.Haptic(HapticTypes.Failure);
               // Magnitude and roughness 7, no fade-in and a 0.2 s fade-out.
               CameraShaker.Instance.ShakeOnce(7f, 7f, 0.0f, 0.2f);
                dead = true;
                playerHit.Play();
                hitByObj = true;
                hasBeenHit = true;

            }
            
        }


    }
    private void OnTriggerEnter(Collider other)
    {
        if (dead == false)
        {
            if (other.name == "FloorTrig")
            {
                // Falling into FloorTrig plays the splash sound and spawns the splash at the body
                // before hiding it.
                playSplash.Play();
                Instantiate(Splash, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), Quaternion.Euler(0, 0, 0));
                boxCollider.enabled = false;
                manager.Dead(false, true);
                boxCollider.enabled = false;
                meshRenderer.enabled = false;
                dead = true;
                playerHit.Play();
                hitByObj = true;
                hasBeenHit = true;
                Debug.Log("Dead");
            }
        }
       
        if (other.name == "BoardDropCollision")
        {
            // Entering this trigger marks the body as on the board; OnTriggerExit sets offBoard
            // again when it leaves.
            offBoard = false;
        }
        // The train and laser checks test only offBoard, not dead.
        if (offBoard == false)
        {
            if (other.name == "cargoTrain")
            {
                manager.Dead(false, true);
                boxCollider.enabled = false;
                meshRenderer.enabled = false;
                dead = true;
            }

            if (other.name == "LaserRight" || other.name == "LaserLeft")
            {
                
                manager.Dead(true, false);
                smosh = true;
                dead = true;
            }

        }
    }
    public void inStartScren(bool b)
    {
        inS = b;
    }

    private void OnTriggerExit(Collider collisionInfo)
    {
        if (collisionInfo.name == "BoardDropCollision")
        {
            offBoard = true;
        }
    }

    public void canMove()
    {
        // Gives control to the player: clearing dead lets taps, deadly collisions and scale
        // recovery take effect.
        dead = false;
        once = false;
    }

    IEnumerator jumpy()
    {
        yield return new WaitForSeconds(0.05f);


    }
    /// <summary>
    /// On each accepted tap, stores in endPos the point 0.7 units ahead along the facing direction.
    /// </summary>
    void GenNext()
    {
        //set end position a set amount forward
        endPos = transform.position + transform.right * 0.7f;
    }


    private void Update()
    {
        // The lights follow one unit above the body only while Disco (index 21) is equipped; with
        // any other character, the instance is destroyed each frame.
        if (PlayerPrefs.GetInt("Chara") == 21)
        {
            go.transform.position = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
        }
        else
        {
            Destroy(go);
        }

        //lerp sixe to get smaller
        if (smosh == true)
        {
            // Example at 60 fps: the lerp factor is about 0.17, so y goes from 1 to about 0.85 on
            // the first frame and then keeps closing 17% of the remaining gap each frame.
            transform.localScale = (Vector3.Lerp(transform.localScale, new Vector3(1, 0.1f, 1.1f), Time.deltaTime * 10));
        }
        if (dead == true)
        {
            // While dead, once the bird's x reaches the body, the body is pinned half a unit above
            // the bird and offBoard is cleared.
            if (bird.transform.position.x >= gameObject.transform.position.x)
            {
                offBoard = false;
                transform.position = new Vector3(bird.transform.position.x, bird.transform.position.y + 0.5f, bird.transform.position.z);
            }

        }
        //roatate to board rotation
        if (rightRotation)
        {
            // Facing right copies the board's z tilt. Facing left turns 180 degrees on y and
            // negates the tilt, so the mirrored body keeps the same slope as the board.
            transform.eulerAngles = new Vector3(0, 0, board.transform.eulerAngles.z);
        }
        if (leftRotation)
        {
            transform.eulerAngles = new Vector3(0, -180, -board.transform.eulerAngles.z);

        }
        if (inStore == false)
        {
            //lerp size when sliding
            if (Input.GetMouseButton(0))
            {
                if (rightRotation == true)
                {
                    // Holding the button squashes the body. The change vectors are the body's
                    // world up and forward, so on a tilted board the change spreads over several
                    // scale axes. Squashing stops once y falls below 0.8, which takes about 0.1 s
                    // from a scale of 1.
                    if (transform.localScale.y >= 0.8)
                    {
                        transform.localScale -= transform.up * Time.deltaTime * 2;
                        transform.localScale += transform.forward * Time.deltaTime * 1;
                    }
                }
                if (leftRotation == true)
                {
                    if (transform.localScale.y >= 0.8)
                    {
                        transform.localScale -= transform.up * Time.deltaTime * 2;
                        // Facing left, forward points along world -z, so subtracting it grows the
                        // z scale, just as adding it does when facing right.
                        transform.localScale -= transform.forward * Time.deltaTime * 1;
                    }
                }
            }
            else
            {
                if (dead == false)
                {
                    // After release, a living body eases back to unit scale at the same rate used
                    // for squashing.
                    transform.localScale = (Vector3.Lerp(transform.localScale, new Vector3(1, 1, 1), Time.deltaTime * 10));
                }
            }
        }
        // Refreshed before the Jump below starts; StartCoroutine runs Jump's first pass
        // immediately, so each step lerps from this frame's position.
        startPos = transform.position;
        if (hit == true)
        {
            // The timer is checked after this frame's step, so the frame that pushes it past 0.11
            // s still moves. At 60 fps that gives 7 steps per tap.
            timer += Time.deltaTime;
            if(!cantJump)
            {
                StartCoroutine(Jump(0.8f));
            }

        }
        if (timer >= 0.11f)
        {
            // Subtracting timer from itself resets it to zero.
            timer -= timer;
            hit = false;
        }
        if (animation.IsPlaying("Jumpy") == false)
        {
            canJump = true;
        }
        //start moving
        if (Input.GetMouseButtonUp(0) && inStore == false)
        {
            // A tap jumps only when the player is alive, on the board and the Jumpy clip has
            // finished. Because the timer block above has already run this frame, hit takes effect
            // from the next frame.
            if (dead == false && offBoard == false && animation.IsPlaying("Jumpy") == false)
            {
                hit = true;
                jumpSound.Play();
                canJump = false;
                animation.Play();
                MMVibrationManager.Haptic(HapticTypes.Selection);
                
                GenNext();

            }
            //switch rotation
            if (Input.mousePosition.x >= Screen.width / 2)
            {
                // Turning happens on every release outside the store, even when dead or mid-jump:
                // the right half of the screen faces right and the left half faces left.
                // Screen.width / 2 is integer division, so on a 1081-pixel screen the split falls
                // at 540. The next Update applies the new rotation before any Jump step, so the
                // jump from this tap moves along the new transform.right.
                if (rightRotation == false && leftRotation == true)
                {
                    rightRotation = true;
                    leftRotation = false;
                }
            }
            else
            {
                if (Input.mousePosition.x < Screen.width / 2)
                {
                    if (rightRotation == true && !leftRotation)
                    {
                        leftRotation = true;
                        rightRotation = false;
                    }
                }
            }



        }
    }
}
