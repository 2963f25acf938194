using System.Linq;
using RallaNex.Ads;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly GameScene scene = new GameScene();
    readonly AdsManager ads = AdsManager.Instance;

    public GameTests()
    {
        ads.Available = ads.WatchedToEnd = false;
    }

    static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++)
            Host.Frame(seconds);
    }

    static bool[] Shown(params GameObject[] objects) => objects.Select(o => o.activeSelf).ToArray();

    [Fact]
    public void MainMenu()
    {
        scene.Home.GameDifficulty(3);
        scene.Home.RateUs();
        scene.Home.NoAds("noads");
        scene.Home.RestoreAll();
        Host.Hold(KeyCode.Escape);
        Frames(1);
        Assert.Equal(3, DataCentre.TotalLaps);
        Assert.Equal(new[] { "Event Rate Us", "Open URL " + DataCentre.GAME_URL, "Event Attempt to buy No Ads",
            "Buy com.rallanex.grand.monster.truck.racer.noads", "Restore purchases: none", "Quit" }, Debug.Logged);
    }

    [Fact]
    public void Settings()
    {
        DataCentre.Sound = DataCentre.Music = true;
        scene.Settings.SelectControls(2);
        scene.Settings.ToggleSound();
        scene.Settings.ToggleMusic();
        Assert.Equal(2, DataCentre.VehicleController);
        Assert.False(DataCentre.Sound || DataCentre.Music);
    }

    [Fact]
    public void LevelSelection()
    {
        DataCentre.UnlockLevels = new[] { true, true, true, false, false, false, false, false, false, false };
        scene.Home.SwitchNextMenu(scene.Levels);
        Frames(1);
        Assert.Equal(new[] { true, false, true }, Shown(scene.LevelButtons[2].UnLocked, scene.LevelButtons[3].UnLocked, scene.LevelButtons[3].Locked));
        Assert.Equal(new[] { 3 }, Highlighted());

        // With every level unlocked, the highlight follows the level last chosen.
        DataCentre.UnlockLevels = Enumerable.Repeat(true, 10).ToArray();
        DataCentre.CurrentLevel = 4;
        scene.Levels.gameObject.SetActive(false);
        scene.Levels.gameObject.SetActive(true);
        Assert.Equal(new[] { 5 }, Highlighted());

        ads.Available = true;
        scene.Levels.LoadLevel(2);
        Assert.Equal(1, DataCentre.CurrentLevel);
        Host.Hold(KeyCode.Escape);
        Frames(1);
        Assert.Equal(new[] { "Ad NORMAL_MONETIZATION", "Load scene 2", "Ad NORMAL_MONETIZATION" }, Debug.Logged);
        Assert.Equal(new[] { true, false }, Shown(scene.Home.gameObject, scene.Levels.gameObject));
    }

    int[] Highlighted() => scene.LevelButtons.Where(b => b.ActiveRotator.activeSelf).Select(b => b.LevelNo).ToArray();

    [Fact]
    public void VehicleShop()
    {
        DataCentre.UnlockVehicles = new[] { true, false, false, false };
        DataCentre.Speed[2] = 0.5f;
        scene.Home.SwitchNextMenu(scene.Shop);
        BikeMenuMeta preview = Object.FindObjectOfType<BikeMenuMeta>();
        Assert.Equal(new[] { true, false, false, false }, Shown(preview.Vehicles));
        scene.Shop.Prev();
        for (int i = 0; i < 4; i++)
            scene.Shop.Next();
        scene.Shop.Prev();
        Assert.Equal(2, DataCentre.CurrentVehicle);
        Assert.Equal(new[] { false, false, true, false }, Shown(preview.Vehicles));

        DataCentre.Coins = DataCentre.VehiclePrices[2] - 1;
        Frames(1, 0.2f);
        Assert.Equal(0.2f, scene.Shop.speed.fillAmount, 3);
        Assert.Equal("$" + DataCentre.VehiclePrices[2], scene.Shop.Price.text);
        scene.Shop.BuyVehcile();
        scene.Shop.SelectBike(scene.HUD);
        scene.Shop.ShowRewardedVideo();
        Assert.False(DataCentre.UnlockVehicles[2]);
        Assert.Equal(new[] { "Ad REVIVE" }, Debug.Logged);

        ads.WatchedToEnd = true;
        scene.Shop.ShowRewardedVideo();
        DataCentre.Coins -= 500000 - 1;
        scene.Shop.BuyVehcile();
        Frames(1);
        Assert.Equal("$0", scene.Shop.totalCash.text);
        Assert.Equal("", scene.Shop.Price.text);
        Assert.False(scene.Shop.BuyButton.activeSelf);

        scene.Shop.SelectBike(scene.HUD);
        Assert.Equal("Load scene 2", Debug.Logged[^1]);
        Assert.True(scene.HUD.gameObject.activeSelf);
        Assert.Null(Object.FindObjectOfType<BikeMenuMeta>());
    }

    [Fact]
    public void DrivingInput()
    {
        VehicleControllerMeta controls = scene.Controls;
        DataCentre.VehicleController = 0;
        Controller.Reverse = true;
        scene.HUD.gameObject.SetActive(true);
        foreach (KeyCode key in new[] { KeyCode.UpArrow, KeyCode.Space, KeyCode.LeftShift, KeyCode.F, KeyCode.LeftArrow })
            Host.Hold(key);
        Frames(3);
        Assert.True(Controller.Accel == 1 && Controller.Brake && Controller.Up && !Controller.Down && Controller.Fire);
        Assert.Equal(-1, Controller.Steer, 3);
        Host.Release(KeyCode.LeftArrow);
        Frames(1);
        Assert.Equal(-0.3f, Controller.Steer, 3);
        Assert.Equal(new[] { true, false }, Shown(controls.forward, controls.reverse));
        controls.Reverse();
        Assert.True(Controller.Reverse && controls.reverse.activeSelf && !controls.forward.activeSelf);

        DataCentre.VehicleController = 2;
        Input.acceleration = new Vector3(0.1f, 0, 0);
        Frames(2);
        Assert.Equal(0.5f, Controller.Steer, 3);
        Assert.Equal(new[] { false, false, true }, Shown(controls.Buttons, controls.Steering, controls.Tilt));

        DataCentre.VehicleController = 1;
        Host.Hold(KeyCode.RightArrow);
        Frames(2);
        Assert.Equal(1, Controller.Steer);
    }

    [Fact]
    public void PauseMenu()
    {
        scene.Home.SwitchNextMenu(scene.HUD);
        scene.HUD.SwitchNextMenu(scene.Pause);
        Assert.True(Time.timeScale == 0 && !DataCentre.IsRacing);
        scene.Popup.DisablePopup();
        Assert.Equal(0, Time.timeScale);
        scene.Pause.Resume();
        Assert.True(Time.timeScale == 1 && DataCentre.IsRacing && scene.HUD.gameObject.activeSelf);

        scene.HUD.SwitchNextMenu(scene.Pause);
        Host.Hold(KeyCode.Escape);
        Frames(1);
        Host.Release(KeyCode.Escape);
        Assert.True(Time.timeScale == 1 && scene.HUD.gameObject.activeSelf);

        scene.HUD.SwitchNextMenu(scene.Pause);
        ads.Available = DataCentre.showTutorial = true;
        scene.Pause.Restart();
        Assert.True(Time.timeScale == 1 && !DataCentre.showTutorial && scene.HUD.gameObject.activeSelf);

        scene.HUD.SwitchNextMenu(scene.Pause);
        scene.Pause.GoHome();
        Assert.True(Time.timeScale == 1 && scene.Home.gameObject.activeSelf);
        Assert.Equal(new[] { "Ad NORMAL_MONETIZATION", "Load scene 2", "Ad NORMAL_MONETIZATION", "Load scene 1" }, Debug.Logged);
    }

    [Fact]
    public void LevelFail()
    {
        LevelFailController fail = scene.Fail;
        scene.HUD.SwitchNextMenu(fail);
        Assert.Equal(new[] { false, true }, Shown(fail.reviveButton, fail.OtherButtons));
        Assert.Equal(new[] { "Ad NORMAL_MONETIZATION" }, Debug.Logged);

        ads.Available = true;
        fail.Restart();
        scene.HUD.SwitchNextMenu(fail);
        Assert.Equal(new[] { true, false }, Shown(fail.reviveButton, fail.OtherButtons));
        Frames(3, 1);
        Assert.True(fail.reviveButton.activeSelf);
        Frames(1, 1);
        Assert.Equal(new[] { false, true }, Shown(fail.reviveButton, fail.OtherButtons));
        fail.GoHome();
        Assert.Equal(new[] { "Load scene 2", "Load scene 1" }, Debug.Logged.Where(l => l.StartsWith("Load")));

        scene.Home.SwitchNextMenu(fail);
        fail.Revive();
        Assert.Equal(new[] { false, true }, Shown(fail.reviveButton, fail.OtherButtons));
        ads.WatchedToEnd = true;
        Time.timeScale = 0;
        fail.Revive();
        Assert.True(scene.HUD.gameObject.activeSelf && DataCentre.IsRacing && Time.timeScale == 1);
    }

    [Fact]
    public void Popup()
    {
        PopupController popup = scene.Popup;
        popup.ActivatePopup("Go on");
        Assert.True(popup.FUllBG.activeSelf && Time.timeScale == 0);
        Frames(1, 0.04f);
        Assert.Equal("G", popup.InstructionPopupText.text);
        Frames(1, 0.02f);
        Assert.Equal("Go", popup.InstructionPopupText.text);
        popup.DisablePopup();
        Assert.True(!popup.GOtoActivate.activeSelf && Time.timeScale == 1);

        popup.ActivatePopup("Go on");
        GameManager.Instance.LevelRestart();
        Frames(5);
        Assert.Equal("G", popup.InstructionPopupText.text);
        Assert.False(popup.GOtoActivate.activeSelf);
    }

    [Fact]
    public void Level2Story()
    {
        Level2Story story = scene.Story;
        DataCentre.CurrentLevel = 1;
        DataCentre.UnlockLevels[2] = false;
        DataCentre.IsRacing = true;
        story.gameObject.SetActive(true);
        Transform camera = Camera.main.transform;
        Assert.Equal(story.startingCamPos.position, camera.position);
        Frames(30);
        Assert.True(story.Jeep.activeSelf && scene.HUD.gameObject.activeSelf);
        Vector3 jeepView = camera.position - story.Jeep.transform.position;
        Assert.True(jeepView.z < -7 && jeepView.y > 3);

        Collider jeep = story.Jeep.GetComponent<Collider>();
        scene.Task1.gameObject.SendMessage("OnTriggerEnter", jeep);
        Frames(30);
        Assert.Equal(new[] { false, false, false, true }, Shown(story.Jeep, story.Task1, story.StaticTrailer, story.TraillerTruck));
        Vector3 trailerView = camera.position - story.TrailerToFollow.transform.position;
        Assert.True(trailerView.z < jeepView.z - 1 && trailerView.y > jeepView.y + 1);

        scene.DropPoint.gameObject.SendMessage("OnTriggerEnter", jeep);
        Frames(1);
        Assert.True(DataCentre.UnlockLevels[2] && !DataCentre.IsRacing);
    }
}
