/*
 * Drives the vehicle and area selection screens through their button methods. It checks what they
 * write to PlayerPrefs, which panels they show, how they scale the highlighted choice and which
 * scene they ask the host to load. A purchase compares YourTotalScore with a fixed price, deducts
 * the price only when the score covers it, and records the unlock under a per-item key. The area
 * screen saves the chosen area under Environment and starts a level from OpenLevels after a delay.
 * Each screen stores the control scheme under setting, which the chase then applies to the car
 * controller.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
    [Fact]
    public void VehicleScreenHighlightsTheSavedVehicleBuysALockedOneAndNavigates()
    {
        Host.Reset(1);
        PlayerPrefs.SetInt("vehicle", 1);
        PlayerPrefs.SetInt("YourTotalScore", 6000);
        VehicleSelection screen = Scenes.VehicleSelection();
        Host.Frame(0.02f);
        // The saved vehicle is drawn at 1.2 scale and the other at 1.1, and the coin label shows
        // the saved total.
        Assert.Equal(1.2f, Scale(screen.truck).x);
        Assert.Equal(1.1f, Scale(screen.van).x);
        Assert.Equal("6000", screen.coins.text);

        screen.Truck();
        // Truck is locked and costs 5000, so with 6000 coins the enough-coins panel opens instead
        // of a scene loading.
        Assert.True(screen.EnoughCoinsUnLockBg.activeSelf);
        Assert.True(screen.cost5000.activeSelf);
        screen.UnLock();
        // Unlocking charges the price: 6000 - 5000 leaves 1000. Truck is stored as 1, the lock and
        // panel are hidden, and no scene is requested.
        Assert.Equal(1000, PlayerPrefs.GetInt("YourTotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("Truck"));
        Assert.False(screen.LockTruck.activeSelf);
        Assert.False(screen.EnoughCoinsUnLockBg.activeSelf);
        Assert.Null(Host.RequestedScene);

        // Once unlocked, the same button saves vehicle 1 and requests scene 2. Back and Escape go
        // to scene 0, and Next goes to scene 2.
        screen.Truck();
        Assert.Equal(1, PlayerPrefs.GetInt("vehicle"));
        Assert.Equal(2, Host.RequestedScene);
        screen.Back();
        Assert.Equal(0, Host.RequestedScene);
        screen.Next();
        Assert.Equal(2, Host.RequestedScene);
        Host.Press(KeyCode.Escape);
        Host.Frame(0.02f);
        Assert.Equal(0, Host.RequestedScene);
    }

    [Fact]
    public void PurchasesChargeOnlyWhenTheCoinsSuffice()
    {
        PlayerPrefs.SetInt("YourTotalScore", 2999);
        VehicleSelection vehicles = Scenes.VehicleSelection();
        // 2999 is one short of the 3000 price, so the not-enough panel appears; UnLock from there
        // only closes the panels and charges nothing.
        vehicles.ClickOnPickUpLock();
        Assert.True(vehicles.DoNotEnoughCoinsUnLockBg.activeSelf);
        Assert.True(vehicles.cost3000.activeSelf);
        Assert.False(vehicles.EnoughCoinsUnLockBg.activeSelf);
        vehicles.UnLock();
        Assert.Equal(2999, PlayerPrefs.GetInt("YourTotalScore"));
        Assert.False(vehicles.DoNotEnoughCoinsUnLockBg.activeSelf);
        Assert.False(vehicles.cost3000.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("PickUpTruck"));

        PlayerPrefs.SetInt("YourTotalScore", 3000);
        vehicles.PickUpTruck();
        Assert.True(vehicles.EnoughCoinsUnLockBg.activeSelf);
        // Cross closes the purchase panel without buying.
        vehicles.Cross();
        Assert.False(vehicles.EnoughCoinsUnLockBg.activeSelf);
        Assert.False(vehicles.cost3000.activeSelf);
        vehicles.PickUpTruck();
        // With exactly 3000 the purchase goes through, leaving 0 and selecting vehicle 2.
        vehicles.UnLock();
        Assert.Equal(0, PlayerPrefs.GetInt("YourTotalScore"));
        Assert.Equal(2, PlayerPrefs.GetInt("vehicle"));
        Assert.False(vehicles.LockPickUpTruck.activeSelf);

        PlayerPrefs.SetInt("YourTotalScore", 3499);
        LevelController areas = Scenes.AreaSelection();
        // 3499 falls short of the 3500 price, so the SkyScapers key, spelled as the code stores
        // it, stays 0.
        areas.SkyScrapers();
        Assert.True(areas.DoNotEnoughCoinsUnLockBg.activeSelf);
        Assert.True(areas.cost3500.activeSelf);
        areas.UnLock();
        Assert.Equal(3499, PlayerPrefs.GetInt("YourTotalScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("SkyScapers"));
        Assert.False(areas.cost3500.activeSelf);

        areas.ClickOnLakeSideLock();
        Assert.True(areas.EnoughCoinsUnLockBg.activeSelf);
        Assert.True(areas.cost2500.activeSelf);
        // LakeSide costs 2500, so 3499 - 2500 leaves 999, and the area is both unlocked and saved
        // as Environment 1.
        areas.UnLock();
        Assert.Equal(999, PlayerPrefs.GetInt("YourTotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("LakeSide"));
        Assert.Equal(1, PlayerPrefs.GetInt("Environment"));
        Assert.False(areas.LockLakeSide.activeSelf);
    }

    [Fact]
    public void AreaScreenStartsTheSavedLevelOneSecondAfterResidential()
    {
        PlayerPrefs.SetInt("OpenLevels", 2);
        LevelController areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        // Residential saves Environment 0 and grows its button to 0.53 at once, but the level
        // starts only after about a second. Nothing is requested at 0.9 s; by 1.1 s level 2 from
        // OpenLevels is current, the loading panel shows and scene 2 is requested.
        areas.Residential();
        Assert.Equal(0, PlayerPrefs.GetInt("Environment"));
        Assert.Equal(0.53f, Scale(areas.residentail).x);
        Host.Run(0.9f);
        Assert.Null(Host.RequestedScene);
        Host.Run(0.2f);
        Assert.Same(areas.levels[2], LevelManager.Instance.currentLevel);
        Assert.Equal(2, LevelManager.Instance.LevelNumber);
        Assert.True(areas.Loading.activeSelf);
        Assert.Equal(2, Host.RequestedScene);

        areas.LakeSide();
        // LakeSide was never unlocked here and no coins were saved, so the not-enough panel opens.
        Assert.True(areas.DoNotEnoughCoinsUnLockBg.activeSelf);
        Assert.True(areas.cost2500.activeSelf);
        areas.Vehicle();
        Assert.Equal(1, Host.RequestedScene);

        // LeveManager is given the area screen's level list, and choosing 7 makes that entry
        // current in LevelManager.
        LeveManager picker = Add<LeveManager>();
        picker.levels = areas.levels;
        picker.levelSelect(7);
        Assert.Same(areas.levels[7], LevelManager.Instance.currentLevel);
    }

    [Fact]
    public void OpenLevelsOfTenOrMoreFallBackToFiveToEightAndGamePlayPicksThatLevel()
    {
        PlayerPrefs.SetInt("OpenLevels", 10);
        LevelController areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        // A saved value of 10 is replaced by one between 5 and 8, so the test reads it back to
        // learn which level GamePlay should make current; a saved 9 is kept.
        int open = PlayerPrefs.GetInt("OpenLevels");
        Assert.InRange(open, 5, 8);
        areas.GamePlay();
        Assert.Same(areas.levels[open], LevelManager.Instance.currentLevel);

        PlayerPrefs.SetInt("OpenLevels", 9);
        Scenes.AreaSelection();
        Host.Frame(0.02f);
        Assert.Equal(9, PlayerPrefs.GetInt("OpenLevels"));
    }

    [Fact]
    public void ChosenAreaIsSavedUnderEnvironmentAndHighlightedNextTime()
    {
        PlayerPrefs.SetInt("vehicle", 0);
        PlayerPrefs.SetInt("LakeSide", 1);
        LevelController areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        areas.LakeSide();
        // Choosing an unlocked area saves its index and leaves the saved vehicle untouched.
        Assert.Equal(1, PlayerPrefs.GetInt("Environment"));
        Assert.Equal(0, PlayerPrefs.GetInt("vehicle"));

        Host.Reset();
        areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        // When the screen opens again, the saved area is drawn at 0.53 and the other two at 0.47.
        Assert.Equal(0.53f, Scale(areas.lakeside).x);
        Assert.Equal(0.47f, Scale(areas.residentail).x);
        Assert.Equal(0.47f, Scale(areas.skyscrapers).x);
    }

    [Fact]
    public void ControlSchemeIsSavedFromEachScreenAndAppliedInTheChase()
    {
        VehicleSelection vehicles = Scenes.VehicleSelection();
        vehicles.Setting();
        vehicles.Steering();
        // Steering saves 2 and Accelerometer saves 1 to setting, and each hides its screen's
        // settings panel.
        Assert.Equal(2, PlayerPrefs.GetInt("setting"));
        Assert.False(vehicles.setting.activeSelf);

        LevelController areas = Scenes.AreaSelection();
        areas.setting.tag = "Setting";
        areas.Setting();
        areas.Accelerometer();
        Assert.Equal(1, PlayerPrefs.GetInt("setting"));
        Assert.False(areas.setting.activeSelf);

        CustomController game = Chase(PlayerPosition.Position1, raceStart: false).controller;
        Host.Frame(0.02f);
        game.paused();
        // Opening settings from the pause menu leaves time stopped at 0.
        game.Setting();
        Assert.Equal(0f, Time.timeScale);
        game.LeftRight();
        var car = game.vihecal.GetComponent<RCCCarControllerV2>();
        // LeftRight saves 0 and turns on the car's mobile controller with accelerometer and wheel
        // steering off. It then closes the panel, shows the waypoint and resumes time at 1.
        Assert.Equal(0, PlayerPrefs.GetInt("setting"));
        Assert.True(car.enabled && car.mobileController);
        Assert.False(car.useAccelerometerForSteer || car.steeringWheelControl);
        Assert.False(game.setting.activeSelf);
        Assert.True(game.waypoint.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Settings settings = Add<Settings>();
        settings.Sett.SetActive(true);
        Host.Frame(0.02f);
        // Settings hides its Sett panel after one frame even though it was active, and SetOn shows
        // it again.
        Assert.False(settings.Sett.activeSelf);
        settings.SetOn();
        Assert.True(settings.Sett.activeSelf);
    }
}
