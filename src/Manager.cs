/*
 * Drives the round flow of the game. Start sets up ads and finds every scene component, and the
 * public button handlers then move the scene between the start screen, a live run, death, revive
 * and the shop. Each state change lerps props and UI to fixed positions and switches the enemy
 * spawners on or off. While gOn is true, Update raises spawn rates in score tiers and fires one
 * train or laser inside narrow score windows, chosen by the dice that spawnRando rolls. Coins, the
 * high score and the dodge count are kept in PlayerPrefs and reread every frame for the labels. A
 * run goes StartGame, then Dead, then either reviveClicked back into play or restartButton back to
 * the start screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EZCameraShake;
using System;
using GoogleMobileAds.Api;
using MoreMountains.NiceVibrations;

/// <summary>
/// Every component field without a public modifier is filled once in Start with FindObjectOfType,
/// which returns null when no such object exists in the scene. Each of those objects must therefore
/// be present before Start runs, or the first call on that field fails.
/// </summary>
public class Manager : MonoBehaviour
{
    /// <summary>
    /// Set by reviveClicked and cleared only by restartButton. Dead offers the revive panel only
    /// while it is false, so a run can be revived at most once.
    /// </summary>
    public bool hasRevived;
    public Animator endGameScore;
    /// <summary>
    /// Static, so it is shared by every Manager instance and outlives this object. AddScore raises
    /// it, restartButton zeroes it, and Update compares it against the saved high score and the
    /// level tiers.
    /// </summary>
    public static int scoreValue;
    /// <summary>
    /// Loaded from the Coin2s key in Start, and written back to that key on every AddCoin call.
    /// </summary>
    public static int coinValue = 0;
    /// <summary>
    /// Counts StartGame calls in the current interstitial cycle. Dead requests an interstitial when
    /// this is 1, and shows one and resets it to 0 once it reaches 7. A revive does not add to it,
    /// so a revived run reaches Dead twice with the same count.
    /// </summary>
    int gamesPlayed;
    private bool waterDeath;
    private bool objDeath;
    public Text storeCoin;
    public Text score;
    StartScreenFade fadeStartScreen;
    public Text highScore;
    public Text coinScore;
    public Text doubleCoinText;
    public GameObject money;
    public GameObject conffetiLeft;
    bool gameOver;
    /// <summary>
    /// In-memory copy of the persisted Dodged count. Update reloads it every frame, and AddScore
    /// increments and saves it, so it keeps growing across runs and sessions. Dead sends this total
    /// to the leaderboard handler.
    /// </summary>
    int objectsDodged;
    public AudioSource highscore;
    public RectTransform shopPanel;
    RewardVideo rewardVideo;
    SpawnEnemy enemy;
    BoardCall boardCall;
    GameOverParentCaveBoard endAnimationCaveBoard;
    FinalPla playerConnection;
    Swoop birdConnection;
    StartMenuHandlerSign boardLifeSign;
    MoveScore2 scoreHandle;
    TileHandler tileHandler;
    public RectTransform StartScreenPanel;
    public RectTransform prizeWheelPanel;
    public RectTransform reBirthPanel;
    public RectTransform commonPanel;
    public RectTransform scrollPanel;
    BoardMaxAngle maxAngle;
    RainDropCollision rainCall;
    BoardDropSize boardDropCol;
    public Animator endGamePanels;
    bool twoBanners;
    EndAnimation endAnimation;
    AnimateShoot aniShoot;
    moveTree1 moveTreeOne;
    MoveTree2 moveTree2;
    MoveTree3 moveTree3;
    MoveTree4 moveTree4;
    MoveTree5 moveTree5;
    MoveTree6 moveTree6;
    MoveRocky moveRocky;
    MoveSkinnyRock moveSkinnyRock;
    AsteroidCollision asteroidCollision;
    MoveTopScore moveTopScore;
    Countdown countdown;
    public GameObject warnign;
    bool hasRewardAdLoaded;
    public Button startButton;
    public Button restartButt;
    MoveRestartButton restartButtonHandler;
    MoveLeaderBoard moveLeaderBoardButton;
    VideoForPrize videoForPrize;
    MoveShop moveShop;
    MoveSCTreeLeft moveSCTreeLeft;
    MoveSCTreeRight moveSCTreeRight;
    ScrollRectSnapLevelPanel levelPanel;
    public Image tapToStartImg;
    public MeshRenderer boardLifeMesh;
    MoveBigTree moveBig;
    LightCall light;
    CameraFollow follow;
    LaserCollision laserMove;
    LaserCollisionLeft laserMoveLeft;
    TrainCollision trainCall;
    TrainCollisionLeft trainCollisionLeft;
    CloseCallCollision closeCallCombo;
    private bool canLas;
    /// <summary>
    /// Gates the spawn guide in Update. StartGame and reviveClicked set it true; Dead and
    /// restartButton set it false.
    /// </summary>
    bool gOn;
    /// <summary>
    /// Zeroed by StartGame. Update's high-score effects fire only on the frame this reaches 1, so
    /// they play at most once per started run.
    /// </summary>
    int highscoreCounter;
    /// <summary>
    /// Null until the first RequestInterstitial call. That call replaces it with a new ad object
    /// each time gamesPlayed is 1 at a death.
    /// </summary>
    InterstitialAd interstitial;
    BannerView bannerView;
    bool laser;
    /// <summary>
    /// Update runs the spawn guide only while this is 0 or 1; any other value leaves the spawners
    /// as they were last set.
    /// </summary>
    public int num;
    int level1Rando, level2Rando, level3Rando, level4Rando, level5Rando, level6Rando, level7Rando, level8Rando, level9Rando, level10Rando, level11Rando, level12Rando, level13Rando, level14Rando, level15Rando;
    /// <summary>
    /// Counts frames spent inside a train/laser score window. An event fires only on the frame this
    /// goes from 0 to 1, and only trainHit and Dead put it back to 0.
    /// </summary>
    public int trainCount;
    public Animator trainShadowLeft;
    public Animator trainShadowRight;

    public Animator laserAni;
    public Animator laserLeftAni;

    public Animation hsAni;

    public MeshRenderer player;

    int rnum;
    bool trainDeath;
    int roundNumCoins;

    public AudioSource revBannerAudio;
    public AudioSource presentBannerAudio;

    public AudioSource SquirtSound;

    public GameObject Squirt;

    public Animator giftAni;

    public RectTransform coinsRect;

    // Use this for initialization
    void Start()
    {

        // The SDK is initialised before RequestBanner, so the banner is created and loaded after
        // initialisation has been requested.
        string appID = "YOUR_ADMOB_APP_ID";

        // Initialize the Google Mobile Ads SDK.
        GoogleMobileAds.Api.MobileAds.Initialize(appID);

        RequestBanner();

        // enemy is looked up before the other references because the three spawner calls right
        // below use it. The (0, false), (6, true), (4, true) pattern set here is the idle schedule
        // that StoreBackOutButton, restartButton and Dead restore.
        enemy = FindObjectOfType<SpawnEnemy>();

        enemy.AsteroidSpawnTime(0f, false);
        enemy.MiscSpawnTime(6f, true);
        enemy.CarsSpawnTime(4f, true);
        // Falls back to 0 coins when the key has never been written.
        coinValue = PlayerPrefs.GetInt("Coin2s", 0);
        rewardVideo = FindObjectOfType<RewardVideo>();
        boardCall = FindObjectOfType<BoardCall>();
        endAnimationCaveBoard = FindObjectOfType<GameOverParentCaveBoard>();
        playerConnection = FindObjectOfType<FinalPla>();
        birdConnection = FindObjectOfType<Swoop>();
        boardLifeSign = FindObjectOfType<StartMenuHandlerSign>();
        scoreHandle = FindObjectOfType<MoveScore2>();
        restartButtonHandler = FindObjectOfType<MoveRestartButton>();
        tileHandler = FindObjectOfType<TileHandler>();
        maxAngle = FindObjectOfType<BoardMaxAngle>();
        rainCall = FindObjectOfType<RainDropCollision>();
        boardDropCol = FindObjectOfType<BoardDropSize>();
        endAnimation = FindObjectOfType<EndAnimation>();
        aniShoot = FindObjectOfType<AnimateShoot>();
        moveTreeOne = FindObjectOfType<moveTree1>();
        moveTree2 = FindObjectOfType<MoveTree2>();
        moveTree3 = FindObjectOfType<MoveTree3>();
        moveTree4 = FindObjectOfType<MoveTree4>();
        moveTree5 = FindObjectOfType<MoveTree5>();
        moveTree6 = FindObjectOfType<MoveTree6>();
        moveRocky = FindObjectOfType<MoveRocky>();
        asteroidCollision = FindObjectOfType<AsteroidCollision>();
        moveSkinnyRock = FindObjectOfType<MoveSkinnyRock>();
        moveLeaderBoardButton = FindObjectOfType<MoveLeaderBoard>();
        moveShop = FindObjectOfType<MoveShop>();
        moveSCTreeLeft = FindObjectOfType<MoveSCTreeLeft>();
        moveSCTreeRight = FindObjectOfType<MoveSCTreeRight>();
        fadeStartScreen = FindObjectOfType<StartScreenFade>();
        levelPanel = FindObjectOfType<ScrollRectSnapLevelPanel>();
        laserMove = FindObjectOfType<LaserCollision>();
        laserMoveLeft = FindObjectOfType<LaserCollisionLeft>();
        trainCall = FindObjectOfType<TrainCollision>();
        moveTopScore = FindObjectOfType<MoveTopScore>();
        light = FindObjectOfType<LightCall>();
        follow = FindObjectOfType<CameraFollow>();
        moveBig = FindObjectOfType<MoveBigTree>();
        trainCollisionLeft = FindObjectOfType<TrainCollisionLeft>();
        closeCallCombo = FindObjectOfType<CloseCallCollision>();
        countdown = FindObjectOfType<Countdown>();
        videoForPrize = FindObjectOfType<VideoForPrize>();
        // moveShop must already be assigned above, which is why this lerp comes after the lookups.
        moveShop.EndPosLerp(new Vector3(0, -225f, 0), 3.5f);

        // The start button stays locked for 1.35 s. waitForStartButton unlocks it; the same gate
        // is reused after leaving the shop and after a restart.
        startButton.interactable = false;
        StartCoroutine(waitForStartButton());
    }

    IEnumerator waitForStartButton()
    {
        yield return new WaitForSeconds(1.35f);

        startButton.interactable = true;
    }



    /// <summary>
    /// Builds a standard banner anchored at the bottom, loaded once from Start and kept in
    /// bannerView.
    /// </summary>
    private void RequestBanner()
    {
        string adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";

        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    /// <summary>
    /// Turns the start screen into a live run. It locks the start button, resets the end
    /// animations, counts the game for the interstitial cycle, arms the board and close-call
    /// tracking, and lets the player move. It then lerps the sign, score label, trees, rocks and
    /// shop to their play positions, and finally enables gOn, tiles and camera follow.
    /// </summary>
    public void StartGame()
    {
       

        startButton.interactable = false;
        playerConnection.inStartScren(false);
        endAnimation.ResetAnis();
        // With a fresh cycle this goes 0 to 1, so this run's death will request the interstitial
        // that the seventh run's death may show.
        gamesPlayed++;

            // Both laser animators are cleared so a laser left raised by the previous run does not
            // carry into this one.
            laserAni.SetBool("Move1", false);
            laserLeftAni.SetBool("Move", false);
            light.Off();
            canLas = true;

            

            boardCall.isAlive(true);
            closeCallCombo.GameOn(true);


            playerConnection.canMove();



            // These targets are the in-play positions. restartButton sends the same objects to
            // their start-screen positions, mostly over 2 s instead of 3.5 s.
            boardLifeSign.EndPosLerp(new Vector3(40f, 0f, 9.4f), 1f);
            scoreHandle.EndPosLerp(new Vector3(-15f, -22f, 0), 4);

            //Moving trees into tiles

            moveTreeOne.EndPosLerp(new Vector3(8.4f, -9.76f, 11.1f), 3.5f);
            moveTree2.EndPosLerp(new Vector3(13.55f, -9.76f, 15.49f), 3.5f);
            moveTree3.EndPosLerp(new Vector3(14.55f, -9.9f, 3.50f), 3.5f);
            moveBig.EndPosLerp(new Vector3(23.2f, -7.05f, 6f), 3.5f);

            moveTree4.EndPosLerp(new Vector3(-12.08f, -8.45f, 8.39f), 3.5f);
            moveTree5.EndPosLerp(new Vector3(-8.81f, -7.7f, 0.9f), 3.5f);
            moveTree6.EndPosLerp(new Vector3(-11.6f, -9.69f, -4.23f), 3.5f);
            moveRocky.EndPosLerp(new Vector3(0.23f, -7.9f, -8.18f), 3.5f);

            moveSkinnyRock.EndPosLerp(new Vector3(5.82f, -9.05f, 14.7f), 3.5f);
            moveTopScore.EndPosLerp(new Vector3(165, 240, 0), 3.5f);
            moveShop.EndPosLerp(new Vector3(0, -360, 0), 10f);
            moveSCTreeLeft.EndPosLerp(new Vector3(-2.2f, -8.45f, 19.77f), 3.5f);
            moveSCTreeRight.EndPosLerp(new Vector3(21.9f, -7.4f, 3.8f), 3.5f);

            // Reset here so the confetti and sound in Update can fire again the first time this
            // run beats the saved high score.
            highscoreCounter = 0;

            gOn = true;
            tapToStartImg.enabled = false;
            tileHandler.GameStatus(true);
            follow.State(true);
            maxAngle.Dead(true);
            // Rolled last, so the score windows in Update use dice for this run rather than the
            // previous one.
            spawnRando();

    }

    /// <summary>
    /// Adds the points to the shared score. It counts one dodge per call whatever the amount and
    /// saves the running total to Dodged at once, which Update reads back the next frame.
    /// </summary>
    public void AddScore(int score)
    {
        scoreValue += score;
        objectsDodged++;
        PlayerPrefs.SetInt("Dodged", objectsDodged);

    }

    /// <summary>
    /// Accepts negative amounts for spending, as reviveClicked passes -7, and saves Coin2s at once.
    /// The coin labels and Dead's revive check read PlayerPrefs rather than coinValue.
    /// roundNumCoins counts calls, not coins.
    /// </summary>
    public void AddCoin(int coin)
    {
        coinValue += coin;
        PlayerPrefs.SetInt("Coin2s", coinValue);
        roundNumCoins++;
    }

    /// <summary>
    /// Switches from the start screen to the shop. It repositions panels by anchoredPosition, hides
    /// the player and board meshes, stops all three spawners and keeps the start button locked
    /// until StoreBackOutButton runs.
    /// </summary>
    public void StoreButtonManager()
    {
        // The coins label moves from y 257.5 to 500, and the start screen panel moves 400 units
        // right while the shop and its scroll panel come to the origin. StoreBackOutButton
        // restores the first two positions.
        coinsRect.anchoredPosition = new Vector2(26f, 500f);
        StartScreenPanel.anchoredPosition = new Vector2(400, 0f);
        shopPanel.anchoredPosition = new Vector2(0, 0f);
        player.enabled = false;
        boardLifeMesh.enabled = false;
        scrollPanel.anchoredPosition = new Vector2(0f, 0f);

        videoForPrize.isInStore(true);

       

        gameOver = false;
        


        moveSCTreeLeft.EndPosLerp(new Vector3(-2.2f, -8.45f, 19.77f), 5f);
        moveSCTreeRight.EndPosLerp(new Vector3(30f, -7.4f, 3.8f), 5f);



		endAnimation.ResetAnis();


		// All three spawners get (0, false), so nothing spawns behind the shop panel.
		enemy.CarsSpawnTime(0f, false);
        enemy.AsteroidSpawnTime(0f, false);
        enemy.MiscSpawnTime(0f, false);

        playerConnection.InStore(true);



        startButton.interactable = false;
    }

    /// <summary>
    /// Leaves the shop. It puts the panels and meshes back, reopens the player, restores the idle
    /// spawner schedule from Start, and unlocks the start button after the usual 1.35 s.
    /// </summary>
    public void StoreBackOutButton()
    {


        videoForPrize.isInStore(false);

        coinsRect.anchoredPosition = new Vector2(26f, 257.5f);
        StartScreenPanel.anchoredPosition = new Vector2(0, 0f);
        // The shop and common panels are parked at x -1700, off to the left, instead of being
        // disabled.
        shopPanel.anchoredPosition = new Vector2(-1700f, 0f);
        boardLifeMesh.enabled = true;
        startButton.interactable = false;

        player.enabled = true;

        commonPanel.anchoredPosition = new Vector2(-1700f, 0f);

        moveSCTreeLeft.EndPosLerp(new Vector3(-2.2f, -8.45f, 12.5f), 5f);
        moveSCTreeRight.EndPosLerp(new Vector3(13.5f, -7.4f, 3.8f), 5f);



        playerConnection.Open();
        playerConnection.InStore(false);


        enemy.AsteroidSpawnTime(0f, false);
        enemy.MiscSpawnTime(6f, true);
        enemy.CarsSpawnTime(4f, true);

        StartCoroutine(waitForStartButton());
    }

    /// <summary>
    /// Continues a dead run for 7 coins. It hides the end panels, clears the collision flags Dead
    /// set, rebuilds tiles and board, starts the countdown, and schedules the player's return. The
    /// score is left unchanged, so play resumes at the same tier of the spawn guide.
    /// </summary>
    public void reviveClicked()
    {
        // The cost matches the 7-coin threshold that Dead checks before showing the revive panel.
        AddCoin(-7);
        endGameScore.SetBool("End", false);


        moveTopScore.EndPosLerp(new Vector3(165, 240, 0), 7f);
        hasRevived = true;
        endGamePanels.SetBool("Revive", false);
        giftAni.SetBool("Gift", false);

        startButton.interactable = false;


        // Dead set the board's left and right collision flags to true; they must be cleared before
        // the board is reset.
        boardDropCol.ColLeft(false);
        boardDropCol.ColRight(false);
        boardCall.ColLeft(false);
        boardCall.ColRight(false);


        // The board is marked alive, reset, and then marked not alive a few steps below.
        // respawnPlayerRev only makes it alive again after 3 s, so the countdown runs with the
        // board inactive.
        boardCall.isAlive(true);
        // gOn turns on immediately, so the spawn guide in Update resumes during the countdown.
        gOn = true;
        StartCoroutine(follow.reset());
        tileHandler.reGrow();
        maxAngle.ResetVals(false, false);
        maxAngle.CounterReset();
        tileHandler.Restart(false, false);
        boardCall.ResetPos();
        boardCall.isAlive(false);
        birdConnection.SwoopDown(false);
        tileHandler.GameStatus(true);
        maxAngle.Dead(true);
        restartButtonHandler.EndPosLerp(new Vector3(55, -360f, 0), 10f);
        moveLeaderBoardButton.EndPosLerp(new Vector3(-55, -360f, 0), 10f);
        // The revive, countdown and respawn coroutines run side by side. Timeline: countdown
        // starts now, the player respawns at 3 s, and movement returns at about 4.35 s through
        // bringBackMov.
        StartCoroutine(boardCall.Revive());
        countdown.Started();
        StartCoroutine(countdown.Counting());
        StartCoroutine(respawnPlayerRev());
    }

    /// <summary>
    /// Runs 3 s after reviveClicked. It brings the player back, re-arms close calls, board and
    /// camera follow, keeps the end buttons lowered, and plays the grow animation.
    /// </summary>
    IEnumerator respawnPlayerRev()
    {
        yield return new WaitForSeconds(3f);
        playerConnection.rev();
        closeCallCombo.GameOn(true);

        boardCall.isAlive(true);
        follow.State(true);

        restartButtonHandler.EndPosLerp(new Vector3(55, -360f, 0), 10f);
        moveLeaderBoardButton.EndPosLerp(new Vector3(-55, -360f, 0), 10f);


        playerConnection.inStartScren(false);

        StartCoroutine(waitForEndAnimaton());
        StartCoroutine(bringBackMov());

        startButton.interactable = false;

    }

    /// <summary>
    /// Adds another 1.35 s after the respawn before the player can move. It also repeats the
    /// start-screen flag and button lock in case anything changed them in between.
    /// </summary>
    IEnumerator bringBackMov()
    {
        yield return new WaitForSeconds(1.35f);
        playerConnection.canMove();
        playerConnection.inStartScren(false);

        startButton.interactable = false;
    }

    /// <summary>
    /// Returns from the death screen to the start screen. It clears the revive flag, rerolls the
    /// dice, zeroes score and round coins, and turns lasers off. It also restores idle spawning,
    /// lerps every prop to its start-screen position and resets tiles, board and bird.
    /// </summary>
    public void restartButton()
    {
        // The coroutine waits before touching the button, so the immediate lock on the next line
        // holds for the full 1.35 s.
        StartCoroutine(waitForStartButton());
        startButton.interactable = false;
        // Cleared so the next death can offer a revive again.
        if (hasRevived) { hasRevived = false; }


        playerConnection.inStartScren(true);
        endGameScore.SetBool("End", false);
        endGamePanels.SetBool("Revive", false);

        giftAni.SetBool("Gift", false);


        spawnRando();
        gameOver = false;
        roundNumCoins = 0;


            laser = false;
            laserAni.SetBool("Move1", false);
            laserLeftAni.SetBool("Move", false);
            canLas = true;

      

        // Refreshed here for the current frame; Update rewrites the same text every frame anyway.
        highScore.text = "Top "+PlayerPrefs.GetInt("HighScoreTestS3", 0).ToString();
        light.On();
        endAnimation.ResetAnis();
        StartCoroutine(follow.reset());
        // gOn goes false before the spawners are reset, so the spawn guide cannot override the
        // idle schedule set just below.
        gOn = false;


        tileHandler.GameStatus(false);
        enemy.AsteroidSpawnTime(0f, false);
        enemy.MiscSpawnTime(6f, true);
        enemy.CarsSpawnTime(4f, true);

        scoreValue = 0;

        restartButt.interactable = false;
        playerConnection.StartPos();

        boardDropCol.ColLeft(false);
        boardDropCol.ColRight(false);
        boardCall.ColLeft(false);
        boardCall.ColRight(false);
        moveShop.EndPosLerp(new Vector3(0, -225f, 0), 6f);

        // Lowers the restart and leaderboard buttons back to y -360. waitForRestartButton raises
        // them to -225 after a death.
        restartButtonHandler.EndPosLerp(new Vector3(55, -360f, 0), 10f);
        moveLeaderBoardButton.EndPosLerp(new Vector3(-55, -360f, 0), 10f);
        boardLifeSign.EndPosLerp(new Vector3(13.5f, -5.5f, 9.1f), 4f);
        scoreHandle.EndPosLerp(new Vector3(165, -22f, 0), 4);
        // These are the start-screen positions; StartGame moves each object back to its in-play
        // position.
        moveTreeOne.EndPosLerp(new Vector3(8.8f, -9.76f, 22), 2f);
        moveTree2.EndPosLerp(new Vector3(13.55f, -9.76f, 23.6f), 2f);
        moveTree3.EndPosLerp(new Vector3(14.06f, -9.69f, -10.25f), 2f);
        moveBig.EndPosLerp(new Vector3(32f, -7.05f, 6f), 2);
        moveTree4.EndPosLerp(new Vector3(-22f, -8.45f, 6.8f), 2f);
        moveTree5.EndPosLerp(new Vector3(-11.9f, -7.7f, 0.9f), 2f);
        moveTree6.EndPosLerp(new Vector3(-27f, -9.69f, -5.2f), 2f);
        moveRocky.EndPosLerp(new Vector3(0.23f, -7.9f, -20), 2f);
        moveSkinnyRock.EndPosLerp(new Vector3(5.82f, -9.05f, 24), 2f);
        moveTopScore.EndPosLerp(new Vector3(-26, 259, 0), 7f);
        moveSCTreeLeft.EndPosLerp(new Vector3(-2.2f, -8.45f, 12.5f), 2f);
        moveSCTreeRight.EndPosLerp(new Vector3(13.5f, -7.4f, 3.8f), 2f);
        tapToStartImg.enabled = true;
       

        // Tiles are regrown before the end animation coroutine starts and before the board and
        // tiles are reset.
        tileHandler.reGrow();

        StartCoroutine(waitForEndAnimaton());

        maxAngle.ResetVals(false, false);
        maxAngle.CounterReset();
        tileHandler.Restart(false, false);
        boardCall.ResetPos();
        boardCall.isAlive(false);
        birdConnection.SwoopDown(false);

        // The laser animators are cleared a second time at the end, after every reset call above
        // has run.
        laserAni.SetBool("Move1", false);
        laserLeftAni.SetBool("Move", false);
    }

    /// <summary>
    /// Timeline from the call: at 0.1 s the end animation grows and the shooter lerps, at 0.6 s the
    /// squirt spawns, and endAnimation.waitReturn is started with 0.9 s.
    /// </summary>
    public IEnumerator waitForEndAnimaton()
    {
        yield return new WaitForSeconds(.1f);
        endAnimation.Grow();
        aniShoot.EndPosLerp(new Vector3(1.6f, 1.5f, 1.12f), 1f);
        StartCoroutine(waitForSquirt());
        StartCoroutine(endAnimation.waitReturn(.9f));

    }

    /// <summary>
    /// Each call creates a new Squirt instance at the world origin with no rotation and plays its
    /// sound.
    /// </summary>
    IEnumerator waitForSquirt()
    {
        yield return new WaitForSeconds(.5f);

        Instantiate(Squirt, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        SquirtSound.Play();
    }

    /// <summary>
    /// One second after a death, the restart and leaderboard buttons lerp from their -360 rest
    /// height up to y -225.
    /// </summary>
    IEnumerator waitForRestartButton()
    {
        yield return new WaitForSeconds(1f);
        restartButtonHandler.EndPosLerp(new Vector3(55, -225f, 0), 10f);
        moveLeaderBoardButton.EndPosLerp(new Vector3(-55, -225f, 0), 10f);
    }

    /// <summary>
    /// The bird comes down half a second after an object death, before the tiles are destroyed at 1
    /// s by waitForDestruc.
    /// </summary>
    IEnumerator waitForSwoop()
    {
        yield return new WaitForSeconds(0.5f);
        birdConnection.SwoopDown(true);
    }

    IEnumerator waitForDestruc() 
    {
        yield return new WaitForSeconds(1f);
        tileHandler.GameOver();
        
    }

    /// <summary>
    /// The integer Random.Range excludes its upper bound. Range(1, 3) gives 1 or 2, matching the
    /// two-case spawn-mix switches, and Range(1, 5) gives 1 to 4, matching the four-case train and
    /// laser switches. For example, a roll of 3 fires the right laser in its window.
    /// </summary>
    void spawnRando()
    {
        level1Rando = UnityEngine.Random.Range(1, 3);
        level2Rando = UnityEngine.Random.Range(1, 5);
        level3Rando = UnityEngine.Random.Range(1, 3);
        level4Rando = UnityEngine.Random.Range(1, 5);
        level5Rando = UnityEngine.Random.Range(1, 3);
        level6Rando = UnityEngine.Random.Range(1, 5);
        level7Rando = UnityEngine.Random.Range(1, 3);
        level8Rando = UnityEngine.Random.Range(1, 5);
        level9Rando = UnityEngine.Random.Range(1, 3);
        level10Rando = UnityEngine.Random.Range(1, 5);
        level11Rando = UnityEngine.Random.Range(1, 3);
        level12Rando = UnityEngine.Random.Range(1, 5);
        level13Rando = UnityEngine.Random.Range(1, 3);
        level14Rando = UnityEngine.Random.Range(1, 5);
        level15Rando = UnityEngine.Random.Range(1, 3);
    }

    /// <summary>
    /// The gift animation and sound start half a second after the death; Dead only starts this when
    /// the reward video reports it is loaded.
    /// </summary>
    IEnumerator playPresent()
    {
        yield return new WaitForSeconds(0.5f);
        presentBannerAudio.Play();
        giftAni.SetBool("Gift", true);
    }

    /// <summary>
    /// Delays the revive banner by a quarter second after death before raising it and playing its
    /// sound.
    /// </summary>
    IEnumerator playRevive()
    {
        yield return new WaitForSeconds(0.25f);
        endGamePanels.SetBool("Revive", true);
        revBannerAudio.Play();
    }

    /// <summary>
    /// Ends a live run. It shows the end score, decides whether to offer a revive, stops close
    /// calls, camera follow and tiles, and marks the board dead. It then restores idle spawning,
    /// runs the water or object death sequence, reports dodges, offers the gift and handles the
    /// interstitial cycle.
    /// </summary>
    public void Dead(bool objectD, bool waterD)
    {
        startButton.interactable = false;
        trainCount = 0;
        endGameScore.SetBool("End", true);
        // Only two cases act: not yet revived with 7 or more coins shows the panel after 0.25 s,
        // and already revived with under 7 hides it. Revived with 10 coins matches neither branch,
        // so the animator keeps the false that reviveClicked set.
        if (!hasRevived && PlayerPrefs.GetInt("Coin2s", 0) >= 7)
        {
            StartCoroutine(playRevive());

        }else if (hasRevived && PlayerPrefs.GetInt("Coin2s", 0) < 7)
        {
            endGamePanels.SetBool("Revive", false);
        }
        

        gameOver = true;
        // The gold spawner is set here and again below with (0, false), so gold ends this call
        // switched off.
        enemy.GoldSpawnTime(15, false);

        moveTopScore.EndPosLerp(new Vector3(-15f, 212f, 0), 8f);
        // Both flags are stored before use, and both can be true; then the tiles are destroyed at
        // once and again by the delayed sequence.
        objDeath = objectD;
        waterDeath = waterD;
        closeCallCombo.GameOn(false);

        follow.State(false);
        tileHandler.GameStatus(false);
        boardCall.ColLeft(true);
        boardCall.ColRight(true);
        maxAngle.Dead(false);
        boardCall.isAlive(false);

        // The restart button is clickable at once, although waitForRestartButton only lerps it
        // into view after 1 s.
        restartButt.interactable = true;
        StartCoroutine(waitForRestartButton());

        gOn = false;
        // Spawners return to the idle schedule with rockets and gold off. gOn is already false, so
        // Update will not override these values.
        enemy.AsteroidSpawnTime(0f, false);
        enemy.MiscSpawnTime(6f, true);
        enemy.CarsSpawnTime(4f, true);
        enemy.RocketSpawnTime(0f, false);
        enemy.GoldSpawnTime(0f, false);
        // A water death destroys the tiles immediately. An object death waits for the bird at 0.5
        // s and destroys the tiles at 1 s.
        if (waterDeath == true)
        {          
            tileHandler.GameOver();
        }
        if (objDeath)
        {
            //bird comes down
            StartCoroutine(waitForSwoop());
            StartCoroutine(waitForDestruc());
            
            
        }

        // objectsDodged is the lifetime total reread from PlayerPrefs, not a per-run count.
        moveLeaderBoardButton.report(objectsDodged);

        // The gift is offered only when the reward video reports it is loaded; otherwise its
        // animator flag is cleared.
        if (rewardVideo.Loaded())
        {
            StartCoroutine(playPresent());
        }
        else
        {
            giftAni.SetBool("Gift", false);
        }



        // Example cycle: the first death after StartGame requests the ad. The seventh run's death
        // shows it if loaded and resets the count to 0, so the next StartGame makes it 1 and a new
        // ad is requested.
        if(gamesPlayed == 1)
        {
            RequestInterstitial();
        }


        if (gamesPlayed >= 7)
        {
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();

            
            }
            else
            {
                // When the ad has not loaded, only a log line is written, but the count below is
                // still reset.
                MonoBehaviour.print("Failed");
            }

            gamesPlayed = 0;

        }

        
    }

    /// <summary>
    /// Each call replaces interstitial with a fresh ad object and starts loading it; Dead calls
    /// this once per cycle, when gamesPlayed is 1.
    /// </summary>
    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Clears both train shadows and zeroes trainCount, so the next score window in Update can fire
    /// its train or laser.
    /// </summary>
    public void trainHit()
    {
        trainShadowLeft.SetBool("Yes", false);
        trainShadowRight.SetBool("Yes", false);
        trainCount = 0;
    }
    


    // Update is called once per frame
    void Update()
    {
        // Both coin labels read Coin2s directly, so any saved change shows on the next frame.
        coinScore.text = PlayerPrefs.GetInt("Coin2s", 0).ToString();
        storeCoin.text = PlayerPrefs.GetInt("Coin2s", 0).ToString();
        // GetInt without a default returns 0 when Dodged has never been saved.
        objectsDodged = PlayerPrefs.GetInt("Dodged");
        score.text = scoreValue.ToString();
        highScore.text = "Top "+PlayerPrefs.GetInt("HighScoreTestS3", 0).ToString();






        //High Score
        if (scoreValue > PlayerPrefs.GetInt("HighScoreTestS3", 0))
        {
            // Example: saved high score 40, and the score reaches 41. This frame the counter
            // becomes 1, the effects play and 41 is saved. At 42 the counter becomes 2, so the
            // score keeps being saved but the effects stay silent until StartGame resets the
            // counter.
            highscoreCounter++;
            if(highscoreCounter == 1)
            {
                Instantiate(conffetiLeft, new Vector3(playerConnection.transform.position.x, playerConnection.transform.position.y, playerConnection.transform.position.z), Quaternion.Euler(0, 0, 0));
                CameraShaker.Instance.ShakeOnce(4f, 4f, .1f, 1f);
                hsAni.Play();
                MMVibrationManager.Haptic(HapticTypes.Success);
                highscore.Play();
    }
            // Saving every frame the score leads keeps the stored value equal to the score, so the
            // comparison is false again until the next point.
            moveLeaderBoardButton.addHs(scoreValue);
            PlayerPrefs.SetInt("HighScoreTestS3", scoreValue);
        }

        //[Spawn in Guide]
        if (gOn == true)
        {

            // Every tier below sits inside this one check, so with num outside 0 and 1 no tier
            // runs at all.
            if ((num == 1 || num == 0)) 
            {
                //LEVEL ONE

                if (scoreValue == 0)
                {
                    //cars
                    enemy.CarsSpawnTime(4f, true);
                    // This block only applies at exactly score 0, covering the first frames of a
                    // fresh run.
                    enemy.GoldSpawnTime(10f, true);
                    enemy.MiscSpawnTime(6f, true);

                }


                // The tiers are separate ifs, not else-ifs, so every tier at or below the score
                // runs each frame in order. At score 40 the frame's calls end with cars (2.75,
                // true), gold (10, true), misc (0, false) and asteroids (7, true).
                if (scoreValue >= 15)
                {
                    // more cars
                    enemy.CarsSpawnTime(3f, true);
                    enemy.GoldSpawnTime(10f, true);
                    enemy.MiscSpawnTime(6f, true);

                }

                if (scoreValue >= 30)
                {
                    //first asteroids
                    enemy.CarsSpawnTime(2.75f, true);
                    enemy.MiscSpawnTime(0f, false);
                    enemy.AsteroidSpawnTime(7f, true);
                }

                if (scoreValue >= 48)
                {
                    enemy.AsteroidSpawnTime(0f, false);
                    enemy.CarsSpawnTime(2.65f, true);
                    enemy.MiscSpawnTime(0f, false);
                }

                // The window spans 50 to 55. With level2Rando 2 and trainCount at 0, the first
                // frame at 50 raises the count to 1, starts the right train and its shadow. Later
                // frames push the count past 1, so nothing else fires.
                if (scoreValue >= 50 && scoreValue <= 55)
                {
                    switch (level2Rando)
                    {
                        case 1:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCollisionLeft.run());

                                trainShadowLeft.SetBool("Yes", true);
                                }
                            break;
                        case 2:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCall.run());
                                trainShadowRight.SetBool("Yes", true);
                            }
                            break;
                        case 3:
                            trainCount++;
                            if (trainCount == 1) { laserMove.TypeOfLaser(1); }

                            break;
                        case 4:
                            trainCount++;
                            if (trainCount == 1) { laserMoveLeft.TypeOfLaser(1); }

                            break;
                    }
                }

                // Runs every frame from 62 on, after the 48 tier has switched asteroids off. A
                // roll of 1 turns asteroids back on at 7.1; a roll of 2 turns misc on at 4.1
                // instead.
                if (scoreValue >= 62)
                {
                    switch (level3Rando)
                    {
                        case 1:
                            enemy.CarsSpawnTime(2.5f, true);
                            enemy.AsteroidSpawnTime(7.1f, true);
                            break;
                        case 2:
                            enemy.CarsSpawnTime(2.5f, true);
                            enemy.MiscSpawnTime(4.1f, true);
                            break;
                    }
                }


                //LEVEL TWO


                if (scoreValue >= 125)
                {
                    // At 125 and above, this tier first shuts asteroids and misc off. The 138 tier
                    // below may turn one of them back on in the same frame.
                    enemy.CarsSpawnTime(2.25f, true);
                    enemy.AsteroidSpawnTime(0f, false);
                    enemy.MiscSpawnTime(0f, false);
                }

                // Same one-shot pattern as the first window, using level4Rando over scores 127 to
                // 131. It fires only if trainCount is back at 0 by then.
                if (scoreValue >= 127 && scoreValue <= 131)
                {
                    switch (level4Rando)
                    {
                        case 1:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCollisionLeft.run());

                                trainShadowLeft.SetBool("Yes", true);
                            }
                            break;
                        case 2:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCall.run());
                                trainShadowRight.SetBool("Yes", true);
                            }
                            break;
                        case 3:
                            trainCount++;
                            if (trainCount == 1) { laserMove.TypeOfLaser(1); }
                            break;
                        case 4:
                            trainCount++;
                            if (trainCount == 1) { laserMoveLeft.TypeOfLaser(1); }
                            break;

                    }
                }

                // level5Rando picks the mix from 138 on: cars at 2 paired with either asteroids at
                // 6.25 or misc at 3.75.
                if(scoreValue >= 138)
                {
                    switch (level5Rando)
                    {
                        case 1:
                            enemy.CarsSpawnTime(2f, true);
                            enemy.AsteroidSpawnTime(6.25f, true);
                            break;
                        case 2:
                            enemy.CarsSpawnTime(2f, true);
                            enemy.MiscSpawnTime(3.75f, true);
                            break;
                    }
                }

                //LEVEL THREE

                if (scoreValue >= 190)
                {
                    // From 190 on, misc and asteroids are passed false with nonzero times, whereas
                    // the 125 tier used 0. The 210 tier then sets one of them again with true.
                    enemy.CarsSpawnTime(1.75f, true);
                    enemy.MiscSpawnTime(3f, false);
                    enemy.AsteroidSpawnTime(6.25f, false);
                }

                // Window from 193 to 198, chosen by level6Rando. Rolls 3 and 4 call TypeOfLaser(1)
                // on the right or left laser instead of starting a train.
                if (scoreValue >= 193 && scoreValue <= 198)
                {
                    switch (level6Rando)
                    {
                        case 1:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCollisionLeft.run());

                                trainShadowLeft.SetBool("Yes", true);
                            }
                            break;
                        case 2:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCall.run());
                                trainShadowRight.SetBool("Yes", true);
                            }
                            break;
                        case 3:
                            trainCount++;
                            if (trainCount == 1) { laserMove.TypeOfLaser(1); }


                            break;
                        case 4:
                            trainCount++;
                            if (trainCount == 1) { laserMoveLeft.TypeOfLaser(1); }

                            break;

                    }
                }

                // From 210 on, cars drop to 1.35 and level7Rando adds either asteroids at 6 or
                // misc at 3.55.
                if (scoreValue >= 210)
                {
                    switch (level7Rando)
                    {
                        case 1:
                            enemy.CarsSpawnTime(1.35f, true);
                            enemy.AsteroidSpawnTime(6f, true);
                            break;
                        case 2:
                            enemy.CarsSpawnTime(1.35f, true);
                            enemy.MiscSpawnTime(3.55f, true);
                            break;
                    }
                }

                //LEVEL FOUR

                if (scoreValue >= 280)
                {
                    // At 280 this tier sets cars to 1.25 with asteroids and misc passed false; the
                    // 295 tier below overrides the cars value once reached.
                    enemy.CarsSpawnTime(1.25f, true);
                    enemy.AsteroidSpawnTime(6f, false);
                    enemy.MiscSpawnTime(1f, false);
                }

                // Window from 283 to 288, using level8Rando with the same four outcomes as the
                // earlier windows.
                if (scoreValue >= 283 && scoreValue <= 288)
                {
                    switch (level8Rando)
                    {
                        case 1:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCollisionLeft.run());

                                trainShadowLeft.SetBool("Yes", true); // trains
                            }
                            break;
                        case 2:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCall.run());
                                trainShadowRight.SetBool("Yes", true);
                            }
                            break;
                        case 3:
                            trainCount++;
                            if (trainCount == 1) { laserMove.TypeOfLaser(1); }
                            break;
                        case 4:
                            trainCount++;
                            if (trainCount == 1) { laserMoveLeft.TypeOfLaser(1); }
                            break;

                    }
                }

                // From 295 on, cars are at 1.15, with level9Rando choosing asteroids at 6.5 or
                // misc at 3.25.
                if (scoreValue >= 295)
                {
                    switch (level9Rando)
                    {
                        case 1:
                            enemy.CarsSpawnTime(1.15f, true);
                            enemy.AsteroidSpawnTime(6.5f, true);
                            break;
                        case 2:
                            enemy.CarsSpawnTime(1.15f, true);
                            enemy.MiscSpawnTime(3.25f, true);
                            break;
                    }
                }

                //LEVEL FIVE

                if (scoreValue >= 370)
                {
                    // At 370, asteroids and misc are shut off in the same frame before the 386
                    // tier may restore one of them.
                    enemy.CarsSpawnTime(1.15f, true);
                    enemy.AsteroidSpawnTime(0f, false);
                    enemy.MiscSpawnTime(0f, false);
                }

                // Window from 373 to 378, chosen by level10Rando; as in every window, only the
                // frame where trainCount becomes 1 acts.
                if (scoreValue >= 373 && scoreValue <= 378)
                {
                    switch (level10Rando)
                    {
                        case 1:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCollisionLeft.run());

                                trainShadowLeft.SetBool("Yes", true);
                            }
                            break;
                        case 2:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCall.run());
                                trainShadowRight.SetBool("Yes", true);
                            }
                            break;
                        case 3:
                            trainCount++;
                            if (trainCount == 1) { laserMove.TypeOfLaser(1); }
                            break;
                        case 4:
                            trainCount++;
                            if (trainCount == 1) { laserMoveLeft.TypeOfLaser(1); }
                            break;

                    }
                }

                // From 386 on, cars reach 1, with level11Rando adding asteroids at 6.25 or misc at
                // 3.
                if (scoreValue >= 386)
                {
                    switch (level11Rando)
                    {
                        case 1:
                            enemy.CarsSpawnTime(1f, true);
                            enemy.AsteroidSpawnTime(6.25f, true);
                            break;
                        case 2:
                            enemy.CarsSpawnTime(1f, true);
                            enemy.MiscSpawnTime(3f, true);
                            break;
                    }
                }

                //LEVEL SIX

                if (scoreValue >= 500)
                {
                    // At 500, cars go to 0.9 and the other two spawners are passed false. Because
                    // the 386 tier still runs first each frame, its choice is overwritten here
                    // until 510.
                    enemy.CarsSpawnTime(0.9f, true);
                    enemy.MiscSpawnTime(3f, false);
                    enemy.AsteroidSpawnTime(6.25f, false);
                }

                // Window from 503 to 508. For example, level12Rando 3 with trainCount at 0 calls
                // laserMove.TypeOfLaser(1) once on the first frame at 503.
                if (scoreValue >= 503 && scoreValue <= 508)
                {
                    switch (level12Rando)
                    {
                        case 1:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCollisionLeft.run());

                                trainShadowLeft.SetBool("Yes", true);
                            }
                            break;
                        case 2:
                                trainCount++;
                                if (trainCount == 1)
                                {
                                    StartCoroutine(trainCall.run());
                                trainShadowRight.SetBool("Yes", true);
                            }
                            break;
                        case 3:
                            trainCount++;
                            if (trainCount == 1) { laserMove.TypeOfLaser(1); }
                            break;
                        case 4:
                            trainCount++;
                            if (trainCount == 1) { laserMoveLeft.TypeOfLaser(1); }
                            break;

                    }
                }

                // The last tier: from 510 on, cars spawn at 0.875, with level13Rando adding
                // asteroids at 6.25 or misc at 3. Higher scores only repeat this frame's calls.
                if (scoreValue >= 510)
                {
                    switch (level13Rando)
                    {
                        case 1:
                            enemy.CarsSpawnTime(0.875f, true);
                            enemy.AsteroidSpawnTime(6.25f, true);
                            break;
                        case 2:
                            enemy.CarsSpawnTime(0.875f, true);
                            enemy.MiscSpawnTime(3f, true);
                            break;
                    }
                }
            }
        }
    }
	
	




    }
