/*
 * Builds the game world and its UI in code, wiring each script's references by assignment or by
 * reflection on field and method names. Launch resets the engine and Manager's statics, runs
 * BuildWorld then BuildScreen, and only afterwards fills still-empty art fields on every recorded
 * script, so wired references are never replaced by blanks. BuildScreen depends on BuildWorld
 * having set manager and put RewardVideoRunner on its object. Objects go into a name map for
 * Program's click command, and buttons into a command map for press.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, as Unity would load it from the scene file, and keeps what the
/// command loop and the tests reach for. Art and effect fields get blank placeholders from Art.
/// </summary>
public class Scene
{
    /// <summary>
    /// Ordered left to right along the board: index i sits at world x i - 3.5. Index 0 and index 7
    /// are used directly for the far blocks and the warning.
    /// </summary>
    static readonly string[] TileNames = { "FarLeft", "Left2", "Left1", "MiddleLeft", "MiddleRight", "Right1", "Right2", "FarRight" };
    /// <summary>
    /// Shop items in this order, one every 200 units along the shop content.
    /// </summary>
    static readonly string[] Birds = { "Chicken", "Mallard", "CanadaGoose", "BigFoot", "WhiteChicken", "Cardinal", "Owl", "Bluejay", "SnowBird", "BigBlue", "Eagle", "Pigeon", "WoodPecker", "Crow", "GreenChicken", "Runner", "FlavourChicken", "Ninja", "SeeThru", "DrumStick", "Block", "Disco", "ExtraGold" };

    /// <summary>
    /// The first object of a name wins, since Make, Ui and Hazard use TryAdd. The player object
    /// Chicken hides the shop item of the same name, and the shop's Content and Center hide the
    /// level panel's.
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// Keyed by command word. A later button with the same word replaces the earlier one, and
    /// buttons made with a null command are left out.
    /// </summary>
    public readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();
    /// <summary>
    /// Every script added through Script or Hazard, in creation order; Launch passes each one to
    /// Art.
    /// </summary>
    readonly List<Component> scripts = new List<Component>();
    public Manager manager;
    public FinalPla player;
    public BoardCall board;
    public GameObject[] tiles;
    public SpawnEnemy spawner;
    public ScrollRectSnap shop;
    public ScrollRectSnapLevelPanel level;
    public RectTransform shopContent;
    public RectTransform levelContent;
    public CanvasGroup startScreen;
    public VideoForPrize videoForPrize;
    public SpinWheelButton wheel;
    public Countdown countdown;

    /// <summary>
    /// A launch: a fresh scene on a reset engine. PlayerPrefs stay as they are, so choose them
    /// first (PlayerPrefs.UseFile).
    /// </summary>
    public static Scene Launch(int seed)
    {
        Engine.Reset(seed);
        // A launch starts the scripts' static values afresh, as a new process does.
        Manager.scoreValue = 0;
        Manager.coinValue = 0;
        var scene = new Scene();
        scene.BuildWorld();
        scene.BuildScreen();
        // Art runs after both builds so it fills only the fields the wiring left null.
        foreach (Component script in scene.scripts)
        {
            Art(script);
        }
        return scene;
    }

    void BuildWorld()
    {
        GameObject cam = Make("Main Camera", new Vector3(-14.1f, 16.87f, -10.58f));
        cam.AddComponent<Camera>();
        CameraFollow follow = Script<CameraFollow>(cam);
        Script<EZCameraShake.CameraShaker>(cam);

        GameObject swoop = Make("Bird", new Vector3(-30, 1.3f, 0));
        Script<Swoop>(swoop);

        GameObject boardObject = Make("Board", new Vector3(0, -1, 0));
        // The board is 8 units wide; its tiles are scaled by 1/8 so each comes out one unit wide.
        boardObject.transform.localScale = new Vector3(8, 1, 1);
        Rigidbody boardRb = boardObject.AddComponent<Rigidbody>();
        boardRb.isKinematic = true;
        boardObject.AddComponent<BoxCollider>().isTrigger = true;
        MeshRenderer boardRenderer = boardObject.AddComponent<MeshRenderer>();
        board = Script<BoardCall>(boardObject);

        // One DestroyedTile prefab is shared by all six blocks. Piece i sits at x -0.6 for even i
        // and at y -0.6 for i below 2, so Piece0 is bottom-left and Piece3 top-right.
        GameObject pieces = Engine.Prefab("DestroyedTile");
        for (int i = 0; i < 4; i++)
        {
            Child(pieces, "Piece" + i).transform.localPosition = new Vector3(i % 2 == 0 ? -0.6f : 0.6f, i < 2 ? -0.6f : 0.6f, 0);
        }
        tiles = new GameObject[TileNames.Length];
        for (int i = 0; i < TileNames.Length; i++)
        {
            GameObject tile = Make(TileNames[i], Vector3.zero);
            tile.transform.SetParent(boardObject.transform, false);
            // Local x (i - 3.5) / 8 times the board's scale of 8 gives world x i - 3.5. For
            // example, Left1 (i = 2) sits at -1.5, at the board's height of -1.
            tile.transform.localPosition = new Vector3((i - 3.5f) / 8f, 0, 0);
            tile.transform.localScale = new Vector3(1 / 8f, 1, 1);
            tile.AddComponent<BoxCollider>();
            tile.AddComponent<MeshRenderer>();
            tiles[i] = tile;
        }
        // Only the outer tiles get the board's renderer. MiddleLeft and MiddleRight (indices 3 and
        // 4) get no block script at all.
        FarLeftBlock farLeft = Script<FarLeftBlock>(tiles[0]);
        farLeft.Board = boardRenderer;
        FarRightBlock farRight = Script<FarRightBlock>(tiles[7]);
        farRight.Board = boardRenderer;
        Block(farLeft, pieces);
        Block(Script<Left2Block>(tiles[1]), pieces);
        Block(Script<Left1Block>(tiles[2]), pieces);
        Block(Script<Right1Block>(tiles[5]), pieces);
        Block(Script<Right2Block>(tiles[6]), pieces);
        Block(farRight, pieces);

        GameObject bird = Make("Chicken", Vector3.zero);
        Rigidbody birdRb = bird.AddComponent<Rigidbody>();
        bird.AddComponent<BoxCollider>();
        bird.AddComponent<MeshRenderer>();
        MeshFilter meshFilter = bird.AddComponent<MeshFilter>();
        Animation jumpy = bird.AddComponent<Animation>();
        jumpy.clip = new AnimationClip { name = "Jumpy", length = 0.25f };
        player = Script<FinalPla>(bird);
        player.board = boardObject;
        player.bird = swoop;
        player.animation = jumpy;
        player.meshFilter = meshFilter;
        follow.target = bird.transform;
        // The bird is still at the origin here, so the offset equals the camera's own position,
        // (-14.1, 16.87, -10.58).
        follow.offSet = cam.transform.position - bird.transform.position;

        GameObject closeCall = Make("CloseCall", Vector3.zero);
        // As a child of the bird, the 3 by 2 by 2 close-call trigger moves with it.
        closeCall.transform.SetParent(bird.transform, false);
        Trigger(closeCall, new Vector3(3, 2, 2));
        Script<CloseCallCollision>(closeCall);

        GameObject drop = Make("BoardDropCollision", new Vector3(0, -1, 0));
        drop.AddComponent<BoxCollider>().isTrigger = true;
        Script<BoardDropSize>(drop);

        GameObject maxAngle = Make("MaxAngle", new Vector3(0, -2.5f, 4));
        maxAngle.AddComponent<BoxCollider>().size = new Vector3(9, 0.5f, 1);
        maxAngle.AddComponent<Rigidbody>().isKinematic = true;
        BoardMaxAngle angle = Script<BoardMaxAngle>(maxAngle);
        angle.board = boardObject;
        angle.boardRb = boardRb;
        angle.player = bird;
        angle.playerRb = birdRb;

        TileHandler tileHandler = Script<TileHandler>(Make("TileHandler", Vector3.zero));
        tileHandler.board = boardObject;
        tileHandler.boardRb = boardRb;

        // The floor trigger sits 4 units above the solid floor with the same 80 by 20 footprint,
        // so a falling body crosses it before landing.
        Trigger(Make("FloorTrig", new Vector3(0, -12, 0)), new Vector3(80, 2, 20));
        Make("Floor", new Vector3(0, -16, 0)).AddComponent<BoxCollider>().size = new Vector3(80, 2, 20);
        Make("GrassyMountain6", new Vector3(7.7f, -4.4f, 0)).AddComponent<BoxCollider>().size = new Vector3(5, 8, 6);

        // Trains start 40 units to either side at the board's height, and each collision script
        // gets its own Animation.
        GameObject trainLeft = Train("TrainLeft", -40);
        GameObject trainRight = Train("TrainRight", 40);
        Script<TrainCollisionLeft>(trainLeft).ani = trainLeft.AddComponent<Animation>();
        Script<TrainCollision>(trainRight).ani = trainRight.AddComponent<Animation>();
        // Lasers hang 12 units up at x -2 and 2. Each gets an Animator and the board, and Manager
        // later receives both animators.
        LaserCollisionLeft laserLeft = Script<LaserCollisionLeft>(Laser("LaserLeft", -2));
        laserLeft.animator = laserLeft.gameObject.AddComponent<Animator>();
        laserLeft.board = boardObject;
        LaserCollision laserRight = Script<LaserCollision>(Laser("LaserRight", 2));
        laserRight.animator = laserRight.gameObject.AddComponent<Animator>();
        laserRight.board = boardObject;

        GameObject warning = Make("Warning", new Vector3(0, 8, 0));
        Trigger(warning, new Vector3(1, 1, 1));
        WarningClass warningClass = Script<WarningClass>(warning);
        warningClass.FarLeft = tiles[0];
        warningClass.FarRight = tiles[7];

        Script<moveTree1>(Make("moveTree1", new Vector3(8.8f, -9.76f, 22)));
        Script<MoveTree2>(Make("MoveTree2", new Vector3(13.55f, -9.76f, 23.6f)));
        Script<MoveTree3>(Make("MoveTree3", new Vector3(14.06f, -9.69f, -10.25f)));
        Script<MoveTree4>(Make("MoveTree4", new Vector3(-22f, -8.45f, 6.8f)));
        Script<MoveTree5>(Make("MoveTree5", new Vector3(-11.9f, -7.7f, 0.9f)));
        Script<MoveTree6>(Make("MoveTree6", new Vector3(-27f, -9.69f, -5.2f)));
        Script<MoveRocky>(Make("MoveRocky", new Vector3(0.23f, -7.9f, -20)));
        Script<MoveSkinnyRock>(Make("MoveSkinnyRock", new Vector3(5.82f, -9.05f, 24)));
        Script<MoveBigTree>(Make("MoveBigTree", new Vector3(32f, -7.05f, 6f)));
        Script<MoveSCTreeLeft>(Make("MoveSCTreeLeft", new Vector3(-2.2f, -8.45f, 12.5f)));
        Script<MoveSCTreeRight>(Make("MoveSCTreeRight", new Vector3(13.5f, -7.4f, 3.8f)));
        Script<StartMenuHandlerSign>(Make("BoardLifeSign", new Vector3(13.5f, -5.5f, 9.1f)));
        Script<AnimateShoot>(Make("Squirter", Vector3.zero));
        Script<EndAnimation>(Make("EndAnimation", Vector3.zero));
        GameObject lamp = Make("Light", new Vector3(0, 10, 0));
        lamp.AddComponent<Light>();
        Script<LightCall>(lamp);
        GameObject lockImg = Make("LockImg", new Vector3(0, 5, 20));
        lockImg.AddComponent<BoxCollider>();
        Script<LockImg>(lockImg);

        spawner = Script<SpawnEnemy>(Make("Spawner", Vector3.zero));
        // Each hazard's box is width by height by width; for example, Stick is 0.3 by 2 by 0.3.
        spawner.CarRed = Hazard<CarFallingCollision>("Car", 2, 1);
        spawner.blueCar = Hazard<CarFallingCollision>("BlueZar", 2, 1);
        spawner.greenCar = Hazard<CarFallingCollision>("GreenCar", 2, 1);
        spawner.taxi = Hazard<CarFallingCollision>("Taxi", 2, 1);
        spawner.greyRaceCar = Hazard<CarFallingCollision>("NewRaceCar", 2, 1);
        spawner.yellowRaceCar = Hazard<CarFallingCollision>("YellowRaceCar", 2, 1);
        spawner.smallRedCar = Hazard<CarFallingCollision>("SmallRedCar", 1.5f, 1);
        spawner.smallOrangeCar = Hazard<CarFallingCollision>("SmallOrangeCar", 1.5f, 1);
        spawner.DarkBlueCar = Hazard<CarFallingCollision>("DarkBlueCar", 2, 1);
        spawner.whiteCar = Hazard<CarFallingCollision>("WhiteCar", 2, 1);
        spawner.CopCar = Hazard<PinkRaceCarCollision>("CopCar", 2, 1);
        spawner.fishTruck = Hazard<ShortBusCollision>("FishTruck", 2, 1.5f);
        spawner.truckBlue = Hazard<ShortBusCollision>("TruckBlue", 2, 1.5f);
        spawner.Asteroid = Hazard<AsteroidCollision>("Asteroid", 1.5f, 1.5f);
        spawner.missle = Hazard<rocketCollision>("rocket", 0.6f, 1.5f);
        spawner.burstRainDrop = Hazard<BurstCollision>("RainDrop", 0.4f, 0.4f);
        spawner.GoldCube = Hazard<PresentCollision>("GoldCube", 1, 1);
        spawner.Stick = Hazard<StickCollision>("Stick", 0.3f, 2);
        spawner.Asteroid.GetComponent<AsteroidCollision>().Trail = Child(spawner.Asteroid, "Trail");
        spawner.missle.GetComponent<rocketCollision>().Trail = Child(spawner.missle, "Trail");
        // These two hazards are kept only in objects and scripts; no spawner field refers to them.
        Hazard<RainDropCollision>("Raindrop", 0.4f, 0.4f);
        Hazard<TreeFallCollision>("TreeFall", 1, 3);

        // Manager shares its object with several scripts, and BuildScreen later finds
        // RewardVideoRunner here with GetComponent.
        GameObject managerObject = Make("Manager", Vector3.zero);
        manager = Script<Manager>(managerObject);
        Script<ApplicationSet>(managerObject);
        Script<RewardVideo>(managerObject);
        Script<RewardVideoBigFoot>(managerObject);
        Script<RewardVideoGreen>(managerObject);
        Script<RewardVideoRunner>(managerObject);
        Script<GameOverParentCaveBoard>(managerObject);
        Script<JumpAni>(managerObject);
        // Manager takes the bird's renderer and both laser Animators, so it has to be built after
        // the bird and lasers.
        manager.player = bird.GetComponent<MeshRenderer>();
        manager.laserAni = laserRight.animator;
        manager.laserLeftAni = laserLeft.animator;
    }

    void BuildScreen()
    {
        StartScreenFade fade = Script<StartScreenFade>(Ui("StartScreen", 0, 0).gameObject);
        startScreen = fade.gameObject.AddComponent<CanvasGroup>();
        fade.uiElement = startScreen;

        // The shop button's mover comes first: Manager finds MoveShop by type, and the other movers
        // derive from it.
        Button shopButton = MakeButton("shop", "ShopButton", 0, -360, null);
        Script<MoveShop>(shopButton.gameObject);
        // level is assigned further down this method. The lambda reads the field when clicked, by
        // which time it is set.
        shopButton.onClick = () => { manager.StoreButtonManager(); level.Manager(true); };
        Button start = MakeButton("start", "StartButton", 0, -100, null);
        start.onClick = () => { manager.StartGame(); fade.FadeOut(); };
        Button restart = MakeButton("restart", "RestartButton", 55, -360, null);
        Script<MoveRestartButton>(restart.gameObject);
        restart.onClick = () => { manager.restartButton(); fade.FadeIn(); };
        // Off screen until a death slides it up; Manager.Dead makes it interactable.
        restart.interactable = false;
        // Built with no command word, so press cannot reach it.
        Script<MoveLeaderBoard>(MakeButton(null, "LeaderBoardButton", -55, -360, null).gameObject);
        manager.startButton = start;
        manager.restartButt = restart;

        manager.score = UiText("ScoreText", 165, -22);
        Script<MoveScore2>(manager.score.gameObject);
        manager.highScore = UiText("TopScore", -26, 259);
        Script<MoveTopScore>(manager.highScore.gameObject);
        manager.coinScore = UiText("Coins", 26, 200);
        Script<CoinsText>(manager.coinScore.gameObject);
        countdown = Script<Countdown>(Ui("Countdown", 0, 100).gameObject);
        countdown.countText = countdown.gameObject.AddComponent<Text>();

        manager.StartScreenPanel = Ui("StartScreenPanel", 0, 0);
        // The shop panel starts at x -1700, off screen, with the common panel inside it.
        manager.shopPanel = Ui("ShopPanel", -1700, 0);
        manager.commonPanel = Ui("CommonPanel", -1700, 0, manager.shopPanel);
        manager.scrollPanel = Ui("ScrollPanel", 0, 0);
        manager.prizeWheelPanel = Ui("PrizeWheelPanel", 0, 0);
        manager.reBirthPanel = Ui("ReBirthPanel", 0, 0);
        manager.coinsRect = Ui("CoinsRect", 26, 257.5f);

        Transform shopPanel = manager.shopPanel;
        shopContent = Ui("Content", 0, 0, shopPanel);
        var items = new GameObject[Birds.Length];
        for (int i = 0; i < Birds.Length; i++)
        {
            // Item i sits at x i * 200 in the content, so Owl (i = 6) is at 1200.
            items[i] = Ui(Birds[i], i * 200, 0, shopContent).gameObject;
        }
        shop = Script<ScrollRectSnap>(shopPanel.gameObject);
        shop.panel = shopContent;
        shop.gameObjects = items;
        shop.center = Ui("Center", 0, 0, shopPanel);
        shop.buyButton = MakeButton("buy", "BuyButton", 0, -300, shopPanel);
        // The buy and play buttons act only through pointer down and up, which press delivers
        // around its Click.
        shop.buyButton.onPointerDown = shop.buyButtonTest;
        shop.buyButton.onPointerUp = shop.buyButtonUpTest;
        shop.playWithButton = MakeButton("play", "PlayButton", 0, -300, shopPanel);
        shop.playWithButton.onPointerDown = shop.buttonClickTest;
        shop.playWithButton.onPointerUp = shop.buttonClickUpTest;
        PressButton<BackButtonAni>("back", "BackButton", -400, 800, shopPanel).onClick = () => { manager.StoreBackOutButton(); level.Manager(false); };

        // The level panel sits inside the shop panel, 500 units up, and keeps the common panel in
        // level.common.
        RectTransform levelPanel = Ui("LevelPanel", 0, 500, shopPanel);
        levelContent = Ui("Content", 0, 0, levelPanel);
        level = Script<ScrollRectSnapLevelPanel>(levelPanel.gameObject);
        level.panel = levelContent;
        // The three level buttons have no command word, so they can be reached only by name
        // through click.
        level.buttons = new[] { MakeButton(null, "Common", 0, 0, levelContent), MakeButton(null, "Uncommon", 300, 0, levelContent), MakeButton(null, "Rare", 600, 0, levelContent) };
        level.center = Ui("Center", 0, 0, levelPanel);
        level.common = manager.commonPanel;

        PressButton<RebirthButton>("revive", "ReviveButton", 0, 0, null);
        PressButton<RetryPresentButton>("retry", "RetryButton", 0, -150, null);
        videoForPrize = PressButton<VideoForPrize>("prize", "PrizeButton", 150, -150, null).GetComponent<VideoForPrize>();
        // Both prize panels start at x -1000, off screen, and hold their own collect buttons.
        videoForPrize.PrizePanel = Ui("PrizePanel", -1000, 0);
        videoForPrize.prizeButton = MakeButton("prize-collect", "PrizeCollectButton", 0, -200, videoForPrize.PrizePanel);
        videoForPrize.prizeButton.onPointerDown = videoForPrize.PrizePanelButtonDown;
        videoForPrize.prizeButton.onPointerUp = videoForPrize.PrizePanelButtonUp;
        PressButton<VideoForCoins>("coins-video", "CoinsVideoButton", -150, -150, null);
        wheel = PressButton<SpinWheelButton>("spin", "SpinButton", 0, -400, null).GetComponent<SpinWheelButton>();
        wheel.PrizePanel = Ui("WheelPanel", -1000, 0);
        wheel.collectRect = Ui("CollectPanel", -1000, 0, wheel.PrizePanel);
        wheel.prizeButton = MakeButton("spin-collect", "SpinCollectButton", 0, 0, wheel.collectRect);
        wheel.prizeButton.onPointerDown = wheel.PrizePanelButtonDown;
        wheel.prizeButton.onPointerUp = wheel.PrizePanelButtonUp;
        PressButton<WatchVideoForCharaButton>("video-bigfoot", "BigFootVideoButton", -200, -300, shopPanel);
        PressButton<WatchVideoForGreenChara>("video-green", "GreenVideoButton", 0, -400, shopPanel);
        RewardVideoRunner runnerVideo = manager.GetComponent<RewardVideoRunner>();
        // Unlike the other video buttons, which go through a script's Down and Up, the runner
        // video button uses onClick.
        MakeButton("video-runner", "RunnerVideoButton", 200, -300, shopPanel).onClick = runnerVideo.show;
    }

    GameObject Make(string name, Vector3 position)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        // A later object with an existing name is still built but is not listed.
        objects.TryAdd(name, go);
        return go;
    }

    RectTransform Ui(string name, float x, float y, Transform parent = null, params Type[] components)
    {
        // RectTransform is listed first so the object is created with one, which the cast below
        // needs; any extra components follow.
        var types = new List<Type> { typeof(RectTransform) };
        types.AddRange(components);
        var go = new GameObject(name, types.ToArray());
        var rect = (RectTransform)go.transform;
        // Passing false keeps the anchored position relative to the parent; a null parent makes
        // the rect a root.
        rect.SetParent(parent, false);
        rect.anchoredPosition = new Vector2(x, y);
        objects.TryAdd(name, go);
        return rect;
    }

    Text UiText(string name, float x, float y)
    {
        return Ui(name, x, y, null, typeof(Text)).GetComponent<Text>();
    }

    Button MakeButton(string command, string name, float x, float y, Transform parent)
    {
        Button button = Ui(name, x, y, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
        if (command != null)
        {
            buttons[command] = button;
        }
        return button;
    }

    /// <summary>
    /// A button whose script takes the press and release (its Down and Up, as Unity's EventTrigger
    /// calls them) and swaps the button's sprite.
    /// </summary>
    Button PressButton<T>(string command, string name, float x, float y, Transform parent) where T : Component
    {
        Button button = MakeButton(command, name, x, y, parent);
        T script = Script<T>(button.gameObject);
        // T must declare a public field named button and public parameterless methods Down and Up;
        // otherwise GetField or CreateDelegate fails at launch.
        typeof(T).GetField("button").SetValue(script, button);
        button.onPointerDown = (Action)Delegate.CreateDelegate(typeof(Action), script, "Down");
        button.onPointerUp = (Action)Delegate.CreateDelegate(typeof(Action), script, "Up");
        return button;
    }

    T Script<T>(GameObject go) where T : Component
    {
        T script = go.AddComponent<T>();
        // Recording the script here is what puts it into Art's pass.
        scripts.Add(script);
        return script;
    }

    static void Trigger(GameObject go, Vector3 size)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = size;
    }

    static GameObject Child(GameObject parent, string name)
    {
        // Children made here are not added to objects, so click cannot find them by name.
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    void Block<T>(T block, GameObject pieces) where T : Component
    {
        // T must declare public fields destroyedVersion and meshrenderer. The renderer stored is
        // the one BuildWorld already added to the tile.
        typeof(T).GetField("destroyedVersion").SetValue(block, pieces);
        typeof(T).GetField("meshrenderer").SetValue(block, block.GetComponent<MeshRenderer>());
    }

    /// <summary>
    /// A train: its own box runs through the board; its cargo rides above, where the bird stands.
    /// </summary>
    GameObject Train(string name, float x)
    {
        GameObject train = Make(name, new Vector3(x, -1, 0));
        train.AddComponent<Rigidbody>().isKinematic = true;
        Trigger(train, new Vector3(6, 0.6f, 2));
        GameObject cargo = Child(train, "cargoTrain");
        // The cargo rides 1.5 units above the train's centre, at world y 0.5, with its own trigger
        // box.
        cargo.transform.localPosition = new Vector3(0, 1.5f, 0);
        Trigger(cargo, new Vector3(6, 1, 2));
        return train;
    }

    GameObject Laser(string name, float x)
    {
        GameObject laser = Make(name, new Vector3(x, 12, 0));
        laser.AddComponent<Rigidbody>().isKinematic = true;
        Trigger(laser, new Vector3(4, 1, 1));
        return laser;
    }

    /// <summary>
    /// A hazard prefab: a falling body with a box about a unit or two across, and its script.
    /// </summary>
    GameObject Hazard<T>(string name, float width, float height) where T : Component
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<Rigidbody>();
        // Depth equals width, so a hazard's box is square when seen from above.
        prefab.AddComponent<BoxCollider>().size = new Vector3(width, height, width);
        // Hazards go into scripts directly, so Art also fills their empty fields.
        scripts.Add(prefab.AddComponent<T>());
        objects.TryAdd(name, prefab);
        return prefab;
    }

    /// <summary>
    /// Fills each public art or effect field that is still empty with a blank object of its type,
    /// named after the field; a GameObject field gets a blank prefab.
    /// </summary>
    static void Art(Component script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type t = f.FieldType;
            // Skipped are fields already set, fields whose type is not a UnityEngine.Object, and
            // types outside namespaces starting with UnityEngine. That last rule includes the
            // game's own scripts, whose namespace is null.
            if (f.GetValue(script) != null || !typeof(UnityEngine.Object).IsAssignableFrom(t) || t.Namespace?.StartsWith("UnityEngine") != true)
            {
                continue;
            }
            object blank;
            if (t == typeof(GameObject))
            {
                blank = Engine.Prefab(f.Name);
            }
            else if (t == typeof(RectTransform) || t.Namespace == "UnityEngine.UI")
            {
                var go = new GameObject(f.Name, typeof(RectTransform), typeof(Image));
                // An Image field takes the Image already on the object, and a RectTransform field
                // takes the object's transform. Any other UI type is added as a new component.
                blank = t == typeof(Image) ? go.GetComponent<Image>() : t == typeof(RectTransform) ? go.transform : go.AddComponent(t);
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                // Other component types each get a bare object of their own, named after the
                // field.
                blank = new GameObject(f.Name).AddComponent(t);
            }
            else
            {
                // Non-component objects are built with their parameterless constructor and named
                // after the field.
                blank = Activator.CreateInstance(t);
                ((UnityEngine.Object)blank).name = f.Name;
            }
            f.SetValue(script, blank);
        }
    }
}
