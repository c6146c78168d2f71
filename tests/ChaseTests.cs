/*
 * Drives the chase scene built by the test base through its level setup, race start and countdown,
 * the timers, the catch of the fleeing car and the pause and scene buttons, checking the saved
 * choices it reads and the PlayerPrefs it writes. Each test may save settings, then calls Chase
 * with a start position to build the scene. It then advances simulated time with Host.Frame or
 * Host.Run and checks active objects, time scale, timer text and requested scene indices.
 */
using SWS;
using UnityEngine;
using Xunit;

public class ChaseTests : GameTest
{
    [Fact]
    public void ChaseSceneIsSetUpFromTheSavedChoicesAndTheLevelPosition()
    {
        // Environment 1, vehicle 2 and setting 1 are expected to give the Forest skybox and the
        // pickup truck with accelerometer steering; position 3 picks enemy 3 on path3 at speed 22,
        // with Cam2 as the final camera.
        PlayerPrefs.SetInt("Environment", 1);
        PlayerPrefs.SetInt("vehicle", 2);
        PlayerPrefs.SetInt("setting", 1);
        Scenes.Chase chase = Chase(PlayerPosition.Position3);
        CustomController game = chase.controller;
        Assert.Equal("Forest", RenderSettings.skybox.name);
        Assert.Same(game.pickuptruck, game.vihecal);
        Assert.True(game.pickuptruck.activeSelf);
        Assert.False(game.van.activeSelf);
        Assert.Same(game.Cam2, game.FinalCam);
        Assert.True(game.Cam2.activeSelf);
        var car = game.vihecal.GetComponent<RCCCarControllerV2>();
        Assert.True(car.mobileController && car.useAccelerometerForSteer);
        Assert.False(car.steeringWheelControl);
        Assert.Same(chase.enemies[3], game.currentEnemy);
        Assert.True(game.currentEnemy.activeSelf);
        Assert.True(game.path3.gameObject.activeSelf);
        var mover = game.currentEnemy.GetComponent<splineMove>();
        Assert.Same(game.path3, mover.pathContainer);
        Assert.Equal(22f, mover.speed);
        // The level is built with the default time of 60, yet the second manager is expected to
        // hold 30 after setup.
        Assert.Equal(30f, LevelManager2.Instance.Time);
        Near(new Vector3(280, 2, -8), game.vihecal.transform.position);

        // The marker's player and camera are checked only after one frame has run, not at setup.
        Host.Frame(0.02f);
        Assert.Same(game.pickuptruck, chase.marker.Player);
        Assert.Same(chase.marker.GetComponent<waypointscheck>().cam3, chase.marker.Camera);
    }

    [Fact]
    public void RaceStartHoldsEverythingThroughTheIntroAndCountdownThenReleasesTheCar()
    {
        PlayerPrefs.SetInt("setting", 2);
        Scenes.Chase chase = Chase(PlayerPosition.Position1);
        ATGameStart race = chase.start;
        var car = chase.controller.vihecal.GetComponent<RCCCarControllerV2>();
        var rival = chase.enemies[1].GetComponent<splineMove>();
        // After one frame the intro holds both the car and the rival, hides the pause button and
        // slows time to 0.03.
        Host.Frame(0.02f);
        Assert.False(car.enabled);
        Assert.False(rival.enabled);
        Assert.False(race.pauseBtn.activeSelf);
        Assert.True(race.CountdownText.activeSelf);
        Assert.Equal(0.03f, Time.timeScale);

        while (race.CountdownText.activeSelf) Host.Frame(0.5f);
        Assert.True(rival.enabled);
        Assert.True(race.CountdownImage3.activeSelf);
        Assert.Equal(0.7f, Time.timeScale);
        Assert.Equal(race.StartPosition1.transform.position, chase.controller.FinalCam.transform.position);
        Vector3 released = chase.enemies[1].transform.position;

        // After StartRace the rival runs at speed 17 and must have covered more than 40 units
        // since its release.
        StartRace(chase);
        Assert.True(car.enabled);
        Assert.True(race.soundGO.activeSelf);
        Assert.True(race.race.activeSelf && race.breaks.activeSelf);
        Assert.False(race.left.activeSelf || race.right.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(17f, rival.speed);
        Assert.True(Vector3.Distance(released, chase.enemies[1].transform.position) > 40);
    }

    [Fact]
    public void RaceStartShowsLeftAndRightOnlyForTheLeftRightScheme()
    {
        // With no setting saved, GetInt gives 0, and the left and right buttons show.
        Scenes.Chase chase = Chase(PlayerPosition.Position2);
        StartRace(chase);
        Assert.True(chase.start.left.activeSelf && chase.start.right.activeSelf && chase.start.race.activeSelf);

        // Host.Reset clears the scene but not PlayerPrefs, so setting 1 is written before the
        // second scene is built.
        Host.Reset();
        PlayerPrefs.SetInt("setting", 1);
        chase = Chase(PlayerPosition.Position2);
        StartRace(chase);
        Assert.True(chase.start.race.activeSelf && chase.start.breaks.activeSelf);
        Assert.False(chase.start.left.activeSelf || chase.start.right.activeSelf);
    }

    [Fact]
    public void ChaseTimerCountsDownTheLevelTimeAndShowsTheLossAtZero()
    {
        // Worked timer: 76 s minus 0.6 reads 01:15; after 10 more (65.4 left) it reads "01 : 05",
        // with spaces; at 7.4 left it reads "00 : 07"; the next 8 s cross zero and bring up the
        // loss.
        CustomController game = Chase(PlayerPosition.Position1, 76, raceStart: false).controller;
        Host.Frame(0.6f);
        Assert.Equal("01:15", game.timeText.text);
        Host.Frame(10);
        Assert.Equal("01 : 05", game.timeText.text);
        Host.Frame(58);
        Assert.Equal("00 : 07", game.timeText.text);
        Assert.False(game.loseDialog.activeSelf);
        Host.Frame(8);
        Assert.True(game.loseDialog.activeSelf);
        Assert.False(game.pauseBtn.activeSelf);
        Assert.False(game.vihecal.GetComponent<RCCCarControllerV2>().enabled);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void SecondTrackTimerHoldsZeroBelowZeroAndFreezesAfterTheCatch()
    {
        // Half a second into 3 s the text still reads 00:03; three seconds later the stored time
        // is below zero while the text holds 00:00.
        LevelManager2.Instance.Time = 3;
        TimeScript timer = Add<TimeScript>();
        Host.Frame(0.5f);
        Assert.Equal("00:03", timer.time.text);
        Host.Frame(3);
        Assert.Equal("00:00", timer.time.text);
        Assert.True(LevelManager2.Instance.Time < 0);

        // Setting the static hit flag stops the countdown, so the stored time stays the same over
        // another second.
        CarChase.hit = true;
        float left = LevelManager2.Instance.Time;
        Host.Frame(1);
        Assert.Equal(left, LevelManager2.Instance.Time);
    }

    [Fact]
    public void RammingTheFleeingCarStopsItShowsTheArrestAndSavesTheWin()
    {
        // Vehicle 1 selects the truck, and the arrest spot at (5,0,5) lets the test check where
        // the player's car is put after the catch.
        PlayerPrefs.SetInt("vehicle", 1);
        Scenes.Chase chase = Chase(PlayerPosition.Position1);
        CustomController game = chase.controller;
        GameObject fleeing = chase.enemies[1];
        var caught = fleeing.GetComponent<CarChase>();
        chase.arrest.policeCar1.transform.position = new Vector3(5, 0, 5);
        StartRace(chase);
        Host.Run(1, 0.05f);

        // A collision with an object other than the player's vehicle does not count as the catch.
        Host.Collide(fleeing, Obj("traffic"));
        Assert.False(CarChase.hit);
        Assert.Same(game.truck, game.vihecal);
        game.vihecal.transform.position = fleeing.transform.position;
        fleeing.transform.rotation = Quaternion.Euler(0, 120, 0);
        Host.Collide(fleeing, game.vihecal);
        Assert.True(CarChase.hit);
        Assert.Equal(0f, fleeing.GetComponent<splineMove>().speed);
        Assert.False(fleeing.GetComponent<Waypoint>().enabled);
        Host.Frame(0.05f);
        string timer = game.timeText.text;
        Vector3 stopped = fleeing.transform.position;
        // A second ram after the catch must not move the stopped car; it stays put, rolled 90
        // degrees about z with its yaw of 120 kept.
        Host.Collide(fleeing, game.vihecal);
        Host.Run(0.5f, 0.05f);
        Assert.Equal(stopped, fleeing.transform.position);
        Near(new Vector3(0, 120, 90), fleeing.transform.eulerAngles);
        Assert.True(caught.Ani.activeSelf && caught.ene1.activeSelf);
        Assert.False(caught.ene2.activeSelf || caught.End.activeSelf);
        Near(new Vector3(5, 0, 5), game.vihecal.transform.position);
        Assert.True(game.vihecal.GetComponent<Rigidbody>().isKinematic);
        Assert.False(game.vihecal.GetComponent<RCCCarControllerV2>().enabled);

        // About seven seconds after the catch the end screen shows. With no prior prefs the score
        // goes from 0 to 500 and open levels to 1, and the RNT counter for environment 0 becomes
        // 1.
        Host.Run(6.5f, 0.05f);
        Assert.True(caught.End.activeSelf);
        Assert.False(fleeing.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(timer, game.timeText.text);
        Assert.Equal(500, PlayerPrefs.GetInt("YourTotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("OpenLevels"));
        Assert.Equal(1, PlayerPrefs.GetInt("RNT"));
    }

    [Fact]
    public void CatchAddsFiveHundredRaisesOpenLevelsAndCountsTheWinForTheArea()
    {
        // Environments 0, 1 and 2 map to the RNT, LNT and SNT win counters; each pass starts from
        // 1500 points and 3 open levels.
        foreach (var (environment, counter) in new[] { (0, "RNT"), (1, "LNT"), (2, "SNT") })
        {
            // PlayerPrefs survive Host.Reset, so earlier passes leave their counters at 1, but
            // each pass checks only its own counter.
            Host.Reset();
            PlayerPrefs.SetInt("Environment", environment);
            PlayerPrefs.SetInt("vehicle", environment);
            PlayerPrefs.SetInt("YourTotalScore", 1500);
            PlayerPrefs.SetInt("OpenLevels", 3);
            Scenes.Chase chase = Chase(PlayerPosition.Position2, raceStart: false);
            Host.Frame(0.02f);
            // raceStart is false here, so the catch comes without running through the countdown.
            Host.Collide(chase.enemies[2], chase.controller.vihecal);
            Host.Run(7, 0.1f);
            Assert.True(chase.enemies[2].GetComponent<CarChase>().ene2.activeSelf);
            Assert.Equal(2000, PlayerPrefs.GetInt("YourTotalScore"));
            Assert.Equal(4, PlayerPrefs.GetInt("OpenLevels"));
            Assert.Equal(1, PlayerPrefs.GetInt(counter));
        }
    }

    [Fact]
    public void PauseResumeAndSceneButtons()
    {
        CustomController game = Chase(PlayerPosition.Position1, raceStart: false).controller;
        var car = game.vihecal.GetComponent<RCCCarControllerV2>();
        Host.Frame(0.02f);
        // paused() stops car control, sound and the waypoint, and the timer text stays frozen even
        // across a 5 s frame.
        game.paused();
        Assert.True(game.pauseDialog.activeSelf);
        Assert.False(car.enabled || game.sound1.activeSelf || game.waypoint.activeSelf);
        string shown = game.timeText.text;
        Host.Frame(5);
        Assert.Equal(shown, game.timeText.text);

        game.Resume();
        Assert.False(game.pauseDialog.activeSelf);
        Assert.True(car.enabled && game.sound1.activeSelf && game.waypoint.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        game.pausee();
        Assert.True(game.Pause.activeSelf);
        game.Setting();
        Assert.True(game.setting.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        // Restart asks for scene 2, MainMenu for 0, Next for 1 and Exit from settings for 0;
        // Restart and Exit also set time back to 1.
        game.Restart();
        Assert.Equal(2, Host.RequestedScene);
        Assert.Equal(1f, Time.timeScale);
        game.MainMenu();
        Assert.Equal(0, Host.RequestedScene);
        game.Next();
        Assert.Equal(1, Host.RequestedScene);
        game.Setting();
        game.Exit();
        Assert.Equal(0, Host.RequestedScene);
        Assert.Equal(1f, Time.timeScale);
    }
}
