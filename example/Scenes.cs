// The two scenes, built in code: the objects that the scenes' scripts use, with their fields set as
// the engine's scene files would set them. Materials and sprites are named and otherwise blank.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // Engine.Load and the end-of-frame scene swap look a builder up by these exact names.
        Engine.Register("MainMenu", MainMenu);
        Engine.Register("GamePlay", GamePlay);
    }

    /// <summary>
    /// The parent is set before SetActive, and while the engine is building SetActive only records
    /// the flag. Engine.Load then wakes what is active in the hierarchy, so an object made with
    /// active false keeps its scripts, and those of its children, asleep.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Each call makes a new object for the one component, so the component's object carries the
    /// given name and can be found by it.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Make(name, parent, active).AddComponent<T>();

    static Material Named(string name) => new Material { name = name };

    /// <summary>
    /// Both scenes call this, so each has its own GameSounds and AdInitializer roots. The button
    /// source is added before the photo source, so GetComponent&lt;AudioSource&gt; on GameSounds
    /// returns the button one.
    /// </summary>
    static GameObject Sounds()
    {
        var sounds = Make("GameSounds");
        var controller = sounds.AddComponent<SoundController>();
        controller.ButtonAudioSource = sounds.AddComponent<AudioSource>();
        controller.photoAudioSource = sounds.AddComponent<AudioSource>();
        Make("AdInitializer").AddComponent<AdInitializer>();
        return sounds;
    }

    public static void MainMenu()
    {
        var menu = Add<MainMenu>("MainMenu");
        menu.EnvSelection = Make("EnvSelection", menu.gameObject);
        menu.LevelSelection = Make("LevelSelection", menu.gameObject);
        // BlackOut starts hidden, while the other panels start active and appear in the host's
        // listing at once.
        menu.blackOut = Make("BlackOut", menu.gameObject, false);
        menu.Loading = Make("Loading", menu.gameObject);
        menu.SettingController = Make("SettingController", menu.gameObject);
        menu.EnvironmentSelection = Make("EnvironmentSelection", menu.gameObject);
        menu.GameSounds = Sounds();
        // LoadingSpine is a separate root that starts inactive, so its script neither wakes nor
        // updates until it is switched on.
        var spin = Add<LoadingSpin>("LoadingSpine", null, false);
        spin.rotationDirection = new Vector3(0, 0, -360);
        menu.LoadingSpine = spin.gameObject;
    }

    public static void GamePlay()
    {
        // The gameplay object is also the parent of its UI, so the host's show prints these panels
        // under GamePlay.
        var game = Add<TruckGamePlay>("GamePlay");
        var ui = game.gameObject;
        game.Day = Named("Day");
        game.Night = Named("Night");
        game.Spot = Make("Spot");
        game.SunLight = Make("SunLight");
        game.GameSounds = Sounds().GetComponent<SoundController>();
        game.flash = Make("Flash", ui);
        game.help = Make("FirstTimeHelp", ui);
        game.Coins = Make("Coins", ui);
        game.MoneyText = Add<Text>("Money", ui);
        game.loading = Make("Loading", ui);
        game.Arrow = Make("Arrow", ui);
        game.Steering = Make("Steering", ui);
        game.ArrowIcon = Make("ArrowIcon", ui);
        game.SteeringIcon = Make("SteeringIcon", ui);
        game.targetController = Make("TargetController", ui);
        game.TargetText = Add<Text>("Target", ui);
        // The icons go crates then bags, the same order as the asset sets that Vehicle makes.
        game.assetsIcon = new[] { Make("CrateIcon", ui), Make("BagIcon", ui) };
        game.MainObjectiveText = Add<Text>("Objective", ui);
        game.timerControler = Make("TimerController", ui);
        game.pakingController = Make("ParkingController", ui);
        game.TimesUpController = Make("TimesUp", ui);
        game.OutOfFuelController = Make("OutOfFuel", ui);
        game.GameOverController = Make("GameOver", ui);
        game.PausedController = Make("Paused", ui);
        game.GameCompleteController = Make("GameComplete", ui);
        // EarnedCoins and Stars sit under GameComplete, so they are active in the hierarchy only
        // while GameComplete is.
        game.EarnedCoinText = Add<Text>("EarnedCoins", game.GameCompleteController);
        game.gameCompleteStars = Make("Stars", game.GameCompleteController);
        for (int i = 1; i <= 3; i++) Make("Star" + i, game.gameCompleteStars);

        // LevelHelp starts hidden and becomes InnerLevels' HelpPanel, so HelpBtn and CloseButton
        // toggle it. InnerLevels is an active root, so the host can reach it by name through
        // GameObject.Find.
        var levelHelp = Make("LevelHelp", ui, false);
        game.ObjectiveText = Add<Text>("HelpText", levelHelp);
        Add<InnerLevels>("InnerLevels").HelpPanel = levelHelp;

        game.ObjectTarget = Make("ObjectTarget");
        // The Text shares its object with the TargetTimer because ShowTime looks for the Text on
        // the timer's own object. The timer's GamePlay is this scene's gameplay script, so TimesUp
        // reaches it.
        Add<Text>("ObjectTimer", game.ObjectTarget).gameObject.AddComponent<TargetTimer>().GamePlay = game;
        game.PhotoTarget = Make("PhotoTarget");
        // CheckPointTarget starts inactive, so its timer gets no Update until it is switched on,
        // while ObjectTarget's timer is live from the first frame.
        game.CheckPointTarget = Make("CheckPointTarget", null, false);
        Add<Text>("CheckPointTimer", game.CheckPointTarget).gameObject.AddComponent<TargetTimer>().GamePlay = game;
        game.fLevelTCollider = Make("FirstLevelTrigger");

        // Level types cycle: plain delivery, object collection, photo, checkpoint.
        string[] goals = { "Deliver the cargo", "Collect the objects", "Take the photo", "Pass the checkpoints" };
        // Example: i = 5 gives 5 % 4 = 1, an object-collection level with ObjectiveText "Level 6:
        // Collect the objects". It has LTime 30 + 50 = 80, selectedAssetsIndex 1, and a start at
        // (500, 0, 0) turned 225 degrees.
        game.TLevels = new GameObject[8];
        game.Levels = new LevelInfoRickShaw[8];
        for (int i = 0; i < 8; i++)
        {
            // Each level root starts inactive, so its Start child is active itself but not in the
            // hierarchy until the root is.
            game.TLevels[i] = Make("Level" + i, null, false);
            var start = Make("Start" + i, game.TLevels[i]);
            // The level roots stay at the origin without rotation, so these world values are also
            // the Start objects' local ones.
            start.transform.position = new Vector3(100 * i, 0, 0);
            start.transform.rotation = Quaternion.Euler(0, 45 * i, 0);
            game.Levels[i] = new LevelInfoRickShaw
            {
                StartEnim = Make("Intro" + i, game.TLevels[i], false),
                RickShawPosition = start,
                LevelHelpText = goals[i % 4] + " and park in the marked bay.",
                ObjectiveText = "Level " + (i + 1) + ": " + goals[i % 4],
                isObjectCollection = i % 4 == 1,
                isPhotoCaptured = i % 4 == 2,
                isCheckpoint = i % 4 == 3,
                LTime = 30 + 10 * i,
                selectedAssetsIndex = i % 2,
            };
        }
        // Only the intro is set, so the flags stay false, LTime stays 0, and the texts and
        // RickShawPosition stay null.
        game.SelectedLevelInfo = new LevelInfoRickShaw { StartEnim = Make("FreeIntro", null, false) };
        var free = Make("FreePosition");
        free.transform.position = new Vector3(0, 0, -50);
        game.FreePositions = new[] { free };

        // Truck0 gets no asset sets and Truck1 gets both, with crates at child index 0 and bags at
        // 1.
        game.RickShaws = new[] { Vehicle("Truck0", 0), Vehicle("Truck1", 2) };
        game.cameraSelection = Add<SmoothFollow>("cameraSelection").gameObject;

        var env = Add<EnviormentSetting>("EnviormentSetting");
        // GetFields with no flags gives the public fields. Each Material field gets a material
        // named after the field, and each GameObject[] field gets one child with a Renderer.
        // Fields of other types are left for the lines below.
        foreach (var field in typeof(EnviormentSetting).GetFields())
        {
            if (field.FieldType == typeof(Material)) field.SetValue(env, Named(field.Name));
            if (field.FieldType == typeof(GameObject[])) field.SetValue(env, new[] { Add<Renderer>(field.Name, env.gameObject).gameObject });
        }
        env.GreenMap = Make("GreenMap", env.gameObject);
        env.SnowMap = Make("SnowMap", env.gameObject);
        env.Snow = Make("Snow", env.gameObject);
        env.BlackOut = Make("BlackOut", env.gameObject, false);

        var passenger = Add<Animator>("Passenger").gameObject;
        // BusAnimation's player is the same object that holds the Animator, and the same goes for
        // DropAnimation below.
        passenger.AddComponent<BusAnimation>().player = passenger;
        var dropping = Add<Animator>("DropPassenger").gameObject;
        dropping.AddComponent<DropAnimation>().player = dropping;
        Add<Animator>("Cargo").gameObject.AddComponent<CargoAnim>();
        Add<Lugage>("Luggage");
    }

    /// <summary>A vehicle tagged Player; its first child holds its asset sets, of 4 and 3 pieces.</summary>
    static GameObject Vehicle(string name, int sets)
    {
        // The vehicle starts inactive, so none of its scripts wake at load, and
        // FindGameObjectWithTag("Player") finds it only once it is active.
        var truck = Make(name, null, false);
        truck.tag = "Player";
        var assets = Make("Assets", truck);
        // With sets 0 the Assets child stays empty. s = 0 makes Crates with Crate0 to Crate3, and
        // s = 1 makes Bags with Bag0 to Bag2.
        for (int s = 0; s < sets; s++)
        {
            var set = Make(s == 0 ? "Crates" : "Bags", assets);
            for (int p = 0; p < 4 - s; p++) Make((s == 0 ? "Crate" : "Bag") + p, set);
        }
        var car = truck.AddComponent<RCCCarControllerV2>();
        car.RPMNeedle = Make("RPMGauge", truck);
        car.KMHNeedle = Make("KMHGauge", truck);
        var body = truck.AddComponent<Rigidbody>();
        var swich = truck.AddComponent<TruckControlSwich>();
        swich.switchBTN = Add<Image>("SwitchButton", truck);
        (swich.steeringWheel, swich.arrowBTN) = (new Sprite { name = "SteeringWheel" }, new Sprite { name = "Arrows" });
        var wheel = truck.AddComponent<SteeringWheelRotation>();
        wheel.steerWheel = Make("SteeringWheel", truck).transform;
        // RB is the same Rigidbody that was added to the vehicle above.
        wheel.RB = body;
        var collider = Add<WheelCollider>("WheelCollider", truck);
        collider.suspensionDistance = 0.3f;
        // WheelMesh is given the collider's object, a sibling under the same vehicle.
        Add<WheelColliderSync>("WheelMesh", truck).TyreWheelColliderGameObject = collider.gameObject;
        var dash = Add<DashboardInside>("Dashboard", truck);
        // The needles and the Gear TextMesh hang under DashboardCanvas, and the host's show prints
        // a TextMesh's text beside its name.
        dash.DashboardCanvas = Make("DashboardCanvas", dash.gameObject).transform;
        dash.RPMNeedle = Make("RPMNeedle", dash.DashboardCanvas.gameObject).transform;
        dash.KMHNeedle = Make("KMHNeedle", dash.DashboardCanvas.gameObject).transform;
        dash.GearLabel = Add<TextMesh>("Gear", dash.DashboardCanvas.gameObject);
        return truck;
    }
}
