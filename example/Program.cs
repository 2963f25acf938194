using UnityEngine;
using UnityEngine.UI;

// Plays one short session through the game's scripts, as the engine would run them.
GameScene scene = new GameScene();
scene.Home.RateUs();
scene.Home.SwitchNextMenu(scene.Shop);
scene.Shop.Next();
scene.Shop.BuyVehcile();
Debug.Log($"Shop: vehicle {DataCentre.CurrentVehicle} bought {DataCentre.UnlockVehicles[1]}, coins left {DataCentre.Coins}");
scene.Shop.SwitchPreviousMenu();
scene.Home.SwitchNextMenu(scene.Levels);
scene.Levels.LoadLevel(2);
scene.Levels.gameObject.SetActive(false);
scene.Story.gameObject.SetActive(true);
Host.Hold(KeyCode.UpArrow);
Host.Hold(KeyCode.RightArrow);
for (int i = 0; i < 10; i++)
    Host.Frame(0.1f);
Debug.Log($"Driving: accel {Controller.Accel}, steer {Controller.Steer}, camera at {Camera.main.transform.position}");
scene.Task1.gameObject.SendMessage("OnTriggerEnter", scene.Story.Jeep.GetComponent<Collider>());
Host.Frame(0.1f);
scene.HUD.SwitchNextMenu(scene.Pause);
scene.Pause.GoHome();

/// <summary>
/// Builds the game's objects as its Unity scenes would: every field set and every object parented
/// while the root is off, then the root switched on, so each OnEnable sees the finished scene.
/// </summary>
public class GameScene
{
    public MainMenuController Home;
    public SettingsMenuController Settings;
    public LevelSelectionController Levels;
    public LevelUnlockMeta[] LevelButtons = new LevelUnlockMeta[10];
    public VehicleSelectionMenu Shop;
    public IMenuController HUD;
    public VehicleControllerMeta Controls;
    public PauseMenuController Pause;
    public LevelFailController Fail;
    public PopupController Popup;
    public Level2Story Story;
    public TaskPoint Task1;
    public TaskPoint DropPoint;

    public GameScene()
    {
        Host.Reset();
        GameObject root = new GameObject("Scene");
        root.SetActive(false);
        Make<SmoothFollow>("Main Camera", root, true).gameObject.AddComponent<Camera>();
        Home = Make<MainMenuController>("Home", root, true);
        Settings = Make<SettingsMenuController>("Settings", root);
        Levels = Make<LevelSelectionController>("Levels", root);
        for (int i = 0; i < 10; i++)
        {
            LevelUnlockMeta button = LevelButtons[i] = Make<LevelUnlockMeta>("Level " + (i + 1), Levels.gameObject, true);
            button.LevelNo = i + 1;
            button.Locked = Make("Locked", button.gameObject);
            button.UnLocked = Make("Unlocked", button.gameObject);
            button.ActiveRotator = Make("Highlight", button.gameObject);
        }

        Shop = Make<VehicleSelectionMenu>("Shop", root);
        Shop.speed = Make<Image>("Speed", Shop.gameObject, true);
        Shop.accel = Make<Image>("Acceleration", Shop.gameObject, true);
        Shop.brakes = Make<Image>("Brakes", Shop.gameObject, true);
        Shop.totalCash = Make<Text>("Cash", Shop.gameObject, true);
        Shop.Price = Make<Text>("Price", Shop.gameObject, true);
        Shop.BuyButton = Make("Buy", Shop.gameObject);
        // A prefab is no part of the scene: it stays off, and the shop shows copies of it.
        BikeMenuMeta preview = Make<BikeMenuMeta>("Preview", null);
        preview.Vehicles = new GameObject[4];
        for (int i = 0; i < 4; i++)
            preview.Vehicles[i] = Make("Vehicle " + i, preview.gameObject);
        Shop.BikeMenuController = preview.gameObject;

        HUD = Make<IMenuController>("HUD", root);
        HUD.gameObject.AddComponent<Controller>();
        Controls = HUD.gameObject.AddComponent<VehicleControllerMeta>();
        Controls.Buttons = Make<LeftRightButtons>("Buttons", HUD.gameObject).gameObject;
        Controls.Steering = Make<SteeringController>("Steering", HUD.gameObject).gameObject;
        Controls.Tilt = Make<TiltController>("Tilt", HUD.gameObject).gameObject;
        Controls.forward = Make("Forward", HUD.gameObject);
        Controls.reverse = Make("Reverse", HUD.gameObject);

        Pause = Make<PauseMenuController>("Pause", root);
        Pause.HUD = HUD;
        Pause.Home = Home;
        Fail = Make<LevelFailController>("Fail", root);
        Fail.HUD = HUD;
        Fail.Home = Home;
        Fail.reviveButton = Make("Revive", Fail.gameObject);
        Fail.FillImage = Make<Image>("Countdown", Fail.reviveButton, true);
        Fail.OtherButtons = Make("Home and Restart", Fail.gameObject);

        Popup = Make<PopupController>("Popup", root, true);
        Popup.GOtoActivate = Make("Instruction", Popup.gameObject);
        Popup.FUllBG = Make("Background", Popup.gameObject);
        Popup.InstructionPopupText = Make<Text>("Text", Popup.GOtoActivate, true);

        Story = Make<Level2Story>("Level 2", root);
        Story.HUD = HUD.gameObject;
        Story.startingCamPos = Make("Camera Start", Story.gameObject).transform;
        Story.startingCamPos.position = new Vector3(0, 20, -30);
        Story.Jeep = Make("Jeep", Story.gameObject);
        Story.Jeep.AddComponent<Collider>();
        Story.StaticTrailer = Make("Static Trailer", Story.gameObject, true);
        Story.TraillerTruck = Make("Trailer Truck", Story.gameObject);
        Story.TrailerToFollow = Make("Trailer", Story.TraillerTruck, true);
        Story.TrailerToFollow.transform.position = new Vector3(0, 0, 40);
        Task1 = Make<TaskPoint>("Task 1", Story.gameObject, true);
        Task1.Story = Story;
        Story.Task1 = Task1.gameObject;
        DropPoint = Make<TaskPoint>("Drop Point", Story.gameObject, true);
        DropPoint.Story = Story;
        root.SetActive(true);
    }

    static GameObject Make(string name, GameObject parent, bool active = false)
    {
        GameObject made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        made.SetActive(active);
        return made;
    }

    static T Make<T>(string name, GameObject parent, bool active = false) where T : Component =>
        Make(name, parent, active).AddComponent<T>();
}
