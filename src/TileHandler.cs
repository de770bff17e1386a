/*
 * Removes and regrows six board blocks and controls whether the board's Rigidbody may rotate about
 * Z. Start finds each block, the BoardDropSize and the BoardCall object by type. The timed Destroy
 * methods run only while the game is on and that side is not already removed. Each one destroys
 * some blocks, sets a damage flag, freezes Z rotation and starts a growth coroutine. After its
 * delay, that coroutine clears the flag, unfreezes Z one second later and, if the game is still
 * on, moves the blocks back. DestroyLeft and DestroyRight mark a side removed until Restart, and
 * GameOver reads every flag to pick which blocks to destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.NiceVibrations;

public class TileHandler : MonoBehaviour
{
    private FarRightBlock farRightBlock;
    private Right2Block right2Block;
    private Right1Block right1Block;
    private Left1Block left1Block;
    private Left2Block left2Block;
    private FarLeftBlock farLeftBlock;
    public Animator leftA;
    public Animator rightA;
    private BoardDropSize boardDropCall;
    private BoardCall boarMain;
    /// <summary>
    /// Set only through GameStatus. While false, every timed Destroy method does nothing, and
    /// growth coroutines clear their flags without moving blocks back.
    /// </summary>
    private bool gameOn;

    //bools to hold which parts are destoryed
    private bool farLeft;
    private bool twoLefts;
    private bool allLeft;
    private bool farRight;
    private bool twoRights;
    private bool allRight;
    public GameObject board;
    public Rigidbody boardRb;

    //local bools
    private bool left;
    /// <summary>
    /// Set by DestroyLeft, DestroyRight or Restart; while true it blocks the timed destroys on that
    /// side and selects GameOver's branch.
    /// </summary>
    private bool right;

    public void GameStatus(bool s)
    {
        gameOn = s;
    }

    // Start is called before the first frame update
    void Start()
    {
        farRightBlock = FindObjectOfType<FarRightBlock>();
        right2Block = FindObjectOfType<Right2Block>();
        right1Block = FindObjectOfType<Right1Block>();
        left1Block = FindObjectOfType<Left1Block>();
        left2Block = FindObjectOfType<Left2Block>();
        farLeftBlock = FindObjectOfType<FarLeftBlock>();
        boardDropCall = FindObjectOfType<BoardDropSize>();
        boarMain = FindObjectOfType<BoardCall>();
    }

    /// <summary>
    /// Sets both side flags to the given values and clears all six damage flags, so GameOver's
    /// checks start from a known state.
    /// </summary>
    public void Restart(bool l, bool r) {
        left = l;
        right = r;

        farRight = false;
        farLeft = false;
        allLeft = false;
        allRight = false;
        twoLefts = false;
        twoRights = false;
    }

    /// <summary>
    /// Waits one second, then clears only the FreezeRotationZ bit using AND with its complement;
    /// any other constraint bits already set are kept.
    /// </summary>
    IEnumerator boardAngDFix()
    {
        yield return new WaitForSeconds(1f);

        boardRb.constraints = boardRb.constraints & ~RigidbodyConstraints.FreezeRotationZ;
    }

    /// <summary>
    /// Same steps as the coroutine above, started only from the train growth path.
    /// </summary>
    IEnumerator boardAngDFixTrain()
    {
        yield return new WaitForSeconds(1f);

        boardRb.constraints = boardRb.constraints & ~RigidbodyConstraints.FreezeRotationZ;
    }

    /// <summary>
    /// The Z unfreeze comes one second after this two-second wait, so rotation is freed about three
    /// seconds after DestroyFarRight. The flag is cleared even when the game is off.
    /// </summary>
    IEnumerator AsteroidGrowthFR()
    {
        yield return new WaitForSeconds(2f);

        farRight = false;
        StartCoroutine(boardAngDFix());

        if (gameOn) {
            StartCoroutine(farRightBlock.MoveToPosition(1f));
        }

    }
     IEnumerator AsteroidGrowthTwoR()
    {
        yield return new WaitForSeconds(2f);

        twoRights = false;
        StartCoroutine(boardAngDFix());
        if (gameOn) {
            StartCoroutine(farRightBlock.MoveToPosition(1f));
            StartCoroutine(right2Block.MoveToPosition(1f));
        }
        

    }
     IEnumerator AsteroidGrowthAllRight()
    {
        yield return new WaitForSeconds(2f);

        allRight = false;
        StartCoroutine(boardAngDFix());
        if (gameOn) {
            StartCoroutine(farRightBlock.MoveToPosition(1f));
            StartCoroutine(right2Block.MoveToPosition(1f));
            StartCoroutine(right1Block.MoveToPosition(1f));
        }
        

    }
     /// <summary>
     /// The longer 4.25 s wait puts the Z unfreeze about 5.25 s after TrainDestoryAllRight, instead
     /// of three seconds.
     /// </summary>
     IEnumerator AsteroidGrowthAllRightTrain()
    {
        yield return new WaitForSeconds(4.25f);

        allRight = false;

        StartCoroutine(boardAngDFixTrain());
        if (gameOn) {
            StartCoroutine(farRightBlock.MoveToPosition(1f));
            StartCoroutine(right2Block.MoveToPosition(1f));
            StartCoroutine(right1Block.MoveToPosition(1f));
        }
      

    }
    IEnumerator AsteroidGrowthLF()
    {
        yield return new WaitForSeconds(2f);
        farLeft = false;

        StartCoroutine(boardAngDFix());
        if (gameOn) {
            StartCoroutine(farLeftBlock.MoveToPosition(1f));
        }
        
       

    }
     IEnumerator AsteroidGrowthTwoLeft()
    {
        yield return new WaitForSeconds(2f);

        twoLefts = false;
        StartCoroutine(boardAngDFix());
        if (gameOn) {
            StartCoroutine(left2Block.MoveToPosition(1f));
            StartCoroutine(farLeftBlock.MoveToPosition(1f));
        }
        

    }
     /// <summary>
     /// Clears twoLefts as well as allLeft before starting regrowth of all three left blocks.
     /// </summary>
     IEnumerator AsteroidGrowthAllLefts()
    {
        yield return new WaitForSeconds(2f);

        twoLefts = false;
        allLeft  = false;
        StartCoroutine(boardAngDFix());

        if (gameOn) {
            StartCoroutine(left1Block.MoveToPosition(1f));
            StartCoroutine(left2Block.MoveToPosition(1f));
            StartCoroutine(farLeftBlock.MoveToPosition(1f));
        }
        

    }

    /// <summary>
    /// Assigning FreezeRotationZ replaces the whole constraint mask with that single bit. The
    /// growth coroutine later clears just that bit.
    /// </summary>
    public void DestroyFarRight() {
        if (!right && gameOn) {
            farRightBlock.Destroy();
            farRight = true;
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            StartCoroutine(AsteroidGrowthFR());
        }
       
    }

    public void DestroyTwoRights() {
        if (!right && gameOn) {
            farRightBlock.Destroy();
            right2Block.Destroy();
            twoRights = true;
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            StartCoroutine(AsteroidGrowthTwoR());
        }
       
    }

    public void DestroyAllRight() {
        if (!right && gameOn) {
            farRightBlock.Destroy();
            right2Block.Destroy();
            right1Block.Destroy();
            allRight = true;
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            // Only the all-right and all-left paths set the animator's "Yes" bool to false; the
            // partial and train paths leave the animators alone.
            rightA.SetBool("Yes", false);
            StartCoroutine(AsteroidGrowthAllRight());
        }
      
    }
    /// <summary>
    /// Destroys the same three blocks as DestroyAllRight but leaves the animator alone and regrows
    /// after 4.25 s instead of 2 s; TrainCollision calls it.
    /// </summary>
    public void TrainDestoryAllRight() {
        if (!right && gameOn) {
            farRightBlock.Destroy();
            right2Block.Destroy();
            right1Block.Destroy();
            allRight = true;
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            StartCoroutine(AsteroidGrowthAllRightTrain());
        }
      
    }

    public void DestroyFarLeft() {
        if (!left && gameOn) {
            farLeftBlock.Destroy();
            farLeft = true;
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            StartCoroutine(AsteroidGrowthLF());
        }
      
    }

    /// <summary>
    /// Destroys the outer two left blocks; unlike the right-side version, it freezes rotation
    /// before setting the flag, which makes no difference to the result.
    /// </summary>
    public void DestryTwoLeft() {
        if (!left && gameOn) {
            left2Block.Destroy();
            farLeftBlock.Destroy();
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            twoLefts = true;
            StartCoroutine(AsteroidGrowthTwoLeft());
        }
       
    }

    public void DestroyAllLeft() {
        if (!left && gameOn) {
            left2Block.Destroy();
            farLeftBlock.Destroy();
            left1Block.Destroy();
            boardRb.constraints = RigidbodyConstraints.FreezeRotationZ;
            leftA.SetBool("Yes", false);
            allLeft = true;
            StartCoroutine(AsteroidGrowthAllLefts());

        }
       
    }

    /// <summary>
    /// Has no gameOn or flag check. It destroys left2 and farLeft but not left1, and reports the
    /// left collision to both board objects. left stays true until Restart.
    /// </summary>
    public void DestroyLeft() {
        left = true;
        left2Block.Destroy();
        farLeftBlock.Destroy();
        boardDropCall.ColLeft(true);
        boarMain.ColLeft(true);

    }
    public void DestroyRight() {
        right = true;
        farRightBlock.Destroy();
        right2Block.Destroy();
        boardDropCall.ColRight(true);
        boarMain.ColRight(true);

    }

    /// <summary>
    /// The three branches need all six damage flags false and differ only in the side flags, so at
    /// most one runs. With neither side removed, all six blocks go. With only right removed, the
    /// four blocks DestroyRight left in place go, and the same holds mirrored for left. If both
    /// sides are removed or any flag is set, nothing is destroyed.
    /// </summary>
    public void GameOver() {
        if (!left && !right && !farLeft && !twoLefts && !allLeft && !farRight && !twoRights && !allRight) {
            farRightBlock.Destroy();
            right2Block.Destroy();
            right1Block.Destroy();
            left1Block.Destroy();
            left2Block.Destroy();
            farLeftBlock.Destroy();

        }
        if (!left && right && !farLeft && !twoLefts && !allLeft && !farRight && !twoRights && !allRight)
        {
            right1Block.Destroy();
            left1Block.Destroy();
            left2Block.Destroy();
            farLeftBlock.Destroy();
        }
        if (!right && left&& !farLeft && !twoLefts && !allLeft && !farRight && !twoRights && !allRight)
        {
            farRightBlock.Destroy();
            right2Block.Destroy();
            right1Block.Destroy();
            left1Block.Destroy();
        }

    }

    /// <summary>
    /// Starts all six one-second moves at once, whatever the game state or flags.
    /// </summary>
    public void reGrow() {
        StartCoroutine(farRightBlock.MoveToPosition(1f));
        StartCoroutine(right2Block.MoveToPosition(1f));
        StartCoroutine(right1Block.MoveToPosition(1f));
        StartCoroutine(left1Block.MoveToPosition(1f));
        StartCoroutine(left2Block.MoveToPosition(1f));
        StartCoroutine(farLeftBlock.MoveToPosition(1f));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
