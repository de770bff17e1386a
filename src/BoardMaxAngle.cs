/*
 * Limits the board's spin by raising its angular drag when it rests against tiles on only one
 * side. While enabled through Dead, the first contact with a left- or right-named tile asks
 * TileHandler to destroy that side. Later contacts only set the side flag until CounterReset
 * clears the counts.
 */
using UnityEngine;

public class BoardMaxAngle : MonoBehaviour
{
    private TileHandler tileHandler;
    public GameObject board;
    public Rigidbody boardRb;
    public GameObject player;
    public Rigidbody playerRb;
    private int counterLeft;
    private int counterRight;
    private bool left;
    private bool right;
    private bool can;
    // Start is called before the first frame update
    void Start()
    {
        tileHandler = FindObjectOfType<TileHandler>();
    }

    /// <summary>
    /// Despite the parameter name, true enables the collision handling and the 1.2 drag below.
    /// </summary>
    public void Dead(bool isDead)
    {
        can = isDead;
    }

    public void CounterReset()
    {
        counterLeft = 0;
        counterRight = 0;
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (can)
        {
            if (collision.collider.name == "Left2" || collision.collider.name == "Left1" || collision.collider.name == "FarLeft")
            {

                // The counter gates a one-time call: the first left hit makes it 1 and calls
                // DestroyLeft, while a second makes it 2 and is skipped.
                counterLeft++;
                if (counterLeft <= 1)
                {
                    tileHandler.DestroyLeft();
                }
                left = true;
            }
            if (collision.collider.name == "Right2" || collision.collider.name == "Right1" || collision.collider.name == "FarRight")
            {   
                counterRight++;
                if(counterRight <= 1)
                {
                    tileHandler.DestroyRight();
                }
                  
                right = true;
            }
        }
    }

    public void ResetVals(bool l, bool r)
    {
        right = r;
        left = l;
        
    }

    // Update is called once per frame
    void Update()
    {
        if(right && !left)
        {
            boardRb.angularDrag = 7f;
        }
        if(left && !right)
        {
            boardRb.angularDrag = 7f;
        }
        // && binds tighter than ||, so this branch runs when both flags are equal; drag drops back
        // to 1.2 only while can is true.
        if((right && left) || !right && !left)
        {
            if (can)
            {
                boardRb.angularDrag = 1.2f;
            }
        }
        
    }
}
