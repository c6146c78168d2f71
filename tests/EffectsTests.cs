/*
 * Checks the game's smaller scene behaviours one at a time: crates and coins, breakable and
 * pushable obstacles, trigger zones that swap cameras or teleport, orbiting and path-following
 * movers, light bars, tweens, input demos and small helpers. Each test adds a behaviour to a fresh
 * object, often beside a player object tagged Player with a car controller. It fires collisions or
 * triggers through Host, then advances time in fixed steps and checks positions, active flags,
 * time scale and log lines.
 */
using System.Linq;
using SWS;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    /// <summary>
    /// Builds a path whose waypoints are separate objects on the z axis at the given values, so
    /// Path(0, 10) is a 10-unit straight line from the origin.
    /// </summary>
    static PathManager Path(params float[] zs)
    {
        PathManager path = Obj("path").AddComponent<PathManager>();
        path.waypoints = zs.Select(z =>
        {
            Transform point = Obj("point").transform;
            point.position = new Vector3(0, 0, z);
            return point;
        }).ToArray();
        return path;
    }

    [Fact]
    public void CratesGiveACoinRiseAndHideCoinsSpinAndTheOthersLog()
    {
        GameObject player = Player();
        CrateToStar crate = Add<CrateToStar>("crate");
        crate.topPosition = 8;
        crate.transform.position = new Vector3(0, 1, 0);
        CoinRoatation coin = Add<CoinRoatation>("coin");
        coin.coinSpeed = 1;
        int coins = GameManager.Instance.CoinCollected;
        Host.Frame(0.05f);
        // A trigger from the rock adds no coin; only the player's trigger adds exactly one.
        Host.Trigger(crate.gameObject, Obj("rock"));
        Host.Trigger(crate.gameObject, player);
        Assert.Equal(coins + 1, GameManager.Instance.CoinCollected);
        // The crate rises from y 1 and is still visible partway up; a second later it is hidden at
        // y 9, its start height plus topPosition 8.
        Host.Run(1.2f, 0.05f);
        Assert.True(crate.gameObject.activeSelf);
        Assert.InRange(crate.transform.position.y, 4, 6);
        Assert.Equal(86.4f, coin.transform.localEulerAngles.y, 2);
        Host.Run(1, 0.05f);
        Assert.False(crate.gameObject.activeSelf);
        Assert.Equal(9, crate.transform.position.y, 3);

        Host.Collide(Add<Powerup>().gameObject, player);
        Host.Collide(Add<CrateSound>().gameObject, Obj("rock"));
        Host.Trigger(Add<HumanJumpTrigger>().gameObject, player);
        // Each of the three contacts logs one line, and the lines appear in call order.
        Assert.Equal(new[] { "Star", "Enter", "jump humann" }, Host.Logs.TakeLast(3));
    }

    [Fact]
    public void ObstaclesBreakAboveImpactFiveAndArePushedByThePlayer()
    {
        GameObject player = Player();
        Hit wall = Add<Hit>("wall");
        wall.transform.position = new Vector3(3, 0, 0);
        GameObject debris = wall.DestroyedObject = Obj("debris");
        debris.tag = "Debris";
        // An impact velocity of magnitude 6 destroys the wall.
        Host.Collide(wall.gameObject, Obj("car"), new Vector3(0, 0, 6));
        Assert.False(wall.gameObject);
        // The original debris is destroyed first, so the Debris object still found must be a copy
        // placed at the wall's position.
        Object.Destroy(debris);
        Near(new Vector3(3, 0, 0), GameObject.FindWithTag("Debris").transform.position);

        TraficBendCone bent = Add<TraficBendCone>("bent cone");
        bent.DestroyedObject.SetActive(true);
        // An upward impact of 6 also breaks the bent cone, and its broken version ends inactive
        // even though it was switched on beforehand.
        Host.Collide(bent.gameObject, Obj("car"), new Vector3(0, 6, 0));
        Assert.False(bent.gameObject);
        Assert.False(bent.DestroyedObject.activeSelf);

        TraficCone cone = Add<TraficCone>("cone");
        cone.DestroyedObject.AddComponent<Rigidbody>();
        Force barrel = Add<Force>("barrel");
        barrel.power = 10;
        barrel.gameObject.AddComponent<Rigidbody>().useGravity = false;
        Peds walker = Add<Peds>("walker");
        walker.PedesTrains.AddComponent<Rigidbody>();
        // Each push is along -z: 200 for the cone's pieces, the barrel's power of 10 for the
        // barrel and 2000 for the pedestrian.
        Host.Collide(cone.gameObject, player);
        Host.Collide(barrel.gameObject, player);
        Host.Collide(walker.gameObject, player);
        var coneBody = cone.DestroyedObject.GetComponent<Rigidbody>();
        var pedestrian = walker.PedesTrains.GetComponent<Rigidbody>();
        Near(new Vector3(0, 0, -200), coneBody.velocity);
        Near(new Vector3(0, 0, -10), barrel.GetComponent<Rigidbody>().velocity);
        Near(new Vector3(0, 0, -2000), pedestrian.velocity);
        // Gravity comes on at once for the barrel, but for the cone pieces and the pedestrian only
        // after about five seconds.
        Assert.True(barrel.GetComponent<Rigidbody>().useGravity);
        Assert.False(coneBody.useGravity || pedestrian.useGravity);
        Host.Run(5.1f, 0.1f);
        Assert.True(coneBody.useGravity && pedestrian.useGravity);
    }

    [Fact]
    public void TriggersSwapCamerasInSlowMotionMoveCheckpointsAndTeleport()
    {
        GameObject player = Player();
        JumpScripts ramp = Add<JumpScripts>("ramp");
        ramp.transform.position = new Vector3(0, 0, 50);
        ramp.MainCamera.SetActive(true);
        // The ramp at z 50 sets time to 0.2 and places the action camera at z 39.82, which is
        // 10.18 units before the ramp.
        Host.Trigger(ramp.gameObject, player);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.True(ramp.ActionCamera.activeSelf);
        Assert.False(ramp.MainCamera.activeSelf);
        Near(new Vector3(0, 0, 39.82f), ramp.ActionCamera.transform.position);
        // The action camera still shows after 3.7 s of steps; by 3.9 s the main camera is back and
        // time is at 1.
        Host.Run(3.7f, 0.05f);
        Assert.True(ramp.ActionCamera.activeSelf);
        Host.Run(0.2f, 0.05f);
        Assert.True(ramp.MainCamera.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Collider1 police = Add<Collider1>("police");
        police.cam.AddComponent<CarSmoothFollow>();
        police.cam.AddComponent<SmoothFollow>().enabled = false;
        police.SecondTarget.transform.position = new Vector3(0, 0, 200);
        // The police trigger plays its animation and hands the camera from CarSmoothFollow to
        // SmoothFollow. Four seconds later the swap is reversed, and the police object stands at
        // its second target, still active.
        Host.Trigger(police.gameObject, player);
        Assert.True(police.Anim.activeSelf && police.cam.GetComponent<SmoothFollow>().enabled);
        Assert.False(police.cam.GetComponent<CarSmoothFollow>().enabled);
        Host.Run(4, 0.05f);
        Assert.False(police.Anim.activeSelf || police.cam.GetComponent<SmoothFollow>().enabled);
        Assert.True(police.cam.GetComponent<CarSmoothFollow>().enabled && police.gameObject.activeSelf);
        Near(new Vector3(0, 0, 200), police.transform.position);

        Target2 checkpoint = Add<Target2>("checkpoint");
        checkpoint.SecondTarget.transform.position = new Vector3(0, 0, 300);
        // A trigger from anything but the player leaves the checkpoint where it is.
        Host.Trigger(checkpoint.gameObject, Obj("rock"));
        Near(new Vector3(0, 0, 0), checkpoint.transform.position);
        Host.Trigger(checkpoint.gameObject, player);
        Near(new Vector3(0, 0, 300), checkpoint.transform.position);

        particleStart jump = Add<particleStart>("jump");
        jump.Player = player;
        jump.End.transform.position = new Vector3(10, 0, 10);
        jump.End.transform.rotation = Quaternion.Euler(0, 90, 0);
        // The jump trigger moves and turns the player onto End and turns the camera to the same
        // yaw. It also takes away car control and slows time to 0.3 for about a second.
        Host.Trigger(jump.gameObject, player);
        Near(new Vector3(10, 0, 10), player.transform.position);
        Assert.Equal(90, player.transform.eulerAngles.y, 3);
        Assert.Equal(90, jump.Cam.transform.eulerAngles.y, 3);
        Assert.False(player.GetComponent<RCCCarControllerV2>().enabled);
        Assert.Equal(0.3f, Time.timeScale);
        Host.Run(1.1f, 0.05f);
        Assert.True(player.GetComponent<RCCCarControllerV2>().enabled);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void OrbitCameraCirclesItsTargetAndTheEndOfAPathIsLogged()
    {
        CameraClass orbit = Add<CameraClass>("orbit");
        orbit.speedMod = 1;
        orbit.transform.position = new Vector3(10, 0, 0);
        orbit.target.transform.position = Vector3.zero;
        Host.Run(0.5f, 0.05f);
        // Starting from (10,0,0) around the origin, the camera has turned 10 degrees about the up
        // axis: 10 × cos 10° = 9.848 and −10 × sin 10° = −1.736.
        Near(new Vector3(9.848f, 0, -1.736f), orbit.transform.position);

        Add<EndChase>();
        GameObject car = Obj("car", false);
        var mover = car.AddComponent<splineMove>();
        mover.pathContainer = Path(0, 10);
        mover.speed = 20;
        car.SetActive(true);
        // At speed 20 the 10-unit path takes half a second, so the end is not yet logged at 0.4 s
        // but is logged by 0.6 s.
        Host.Run(0.4f, 0.05f);
        Assert.DoesNotContain("Chase Ends here", Host.Logs);
        Host.Run(0.2f, 0.05f);
        Assert.Contains("Chase Ends here", Host.Logs);
    }

    [Fact]
    public void LightBarsAlternateOnTheirTimings()
    {
        policelights1 bar1 = Add<policelights1>();
        PoliceLights bar = Add<PoliceLights>();
        policelights2 bar2 = Add<policelights2>();
        LightsEffects effects = Add<LightsEffects>();
        // The lamps are checked at 0.15, 0.3 and 0.55 s in total; each bar swaps its white and red
        // lamps on its own interval.
        Host.Frame(0.05f);
        Host.Run(0.1f, 0.05f);
        Assert.True(bar1.white1.activeSelf && effects.white4.activeSelf && bar2.red2.activeSelf);
        Assert.False(bar1.red1.activeSelf || effects.red2.activeSelf || bar.red1.activeSelf || bar2.red1.activeSelf);
        Host.Run(0.15f, 0.05f);
        Assert.True(bar1.red1.activeSelf && effects.red2.activeSelf);
        Assert.False(bar1.white1.activeSelf || bar.red1.activeSelf || bar2.red1.activeSelf);
        Host.Run(0.25f, 0.05f);
        Assert.True(bar1.white1.activeSelf && bar.red1.activeSelf && bar2.red1.activeSelf && bar2.red3.activeSelf);
        Assert.False(bar1.red1.activeSelf || bar.red3.activeSelf || bar2.red2.activeSelf);
        Assert.True(bar.red2.activeSelf && bar.white2.activeSelf);
    }

    [Fact]
    public void TweenEffectsRotateScaleAndRise()
    {
        RotationHelper wheel = Add<RotationHelper>("wheel");
        wheel.rotation = 360;
        wheel.duration = 2;
        ScaleUpDown pulse = Add<ScaleUpDown>("pulse");
        StartTime badge = Add<StartTime>("badge");
        ScaleUpDown2 rise = Add<ScaleUpDown2>("rise");
        rise.transform.position = new Vector3(4, 0, 5);
        // With rotation 360 over 2 s, the wheel's forward is expected to point down after 0.55 s;
        // the pulse and badge scales and the rise height are checked at the same time.
        Host.Frame(0.05f);
        Host.Run(0.5f, 0.05f);
        Near(new Vector3(0, -1, 0), wheel.transform.forward);
        Assert.Equal(1.05f, pulse.transform.localScale.x, 3);
        Assert.Equal(1.45f, badge.transform.localScale.y, 3);
        Near(new Vector3(4, 2, 5), rise.transform.position);
        // At 1.8 s the expected scales are 1.025 and 1.225; the rise reaches y 8 at 2.8 s.
        Host.Run(1.25f, 0.05f);
        Near(new Vector3(0, 0.7071f, 0.7071f), wheel.transform.forward);
        Assert.Equal(1.025f, pulse.transform.localScale.z, 3);
        Assert.Equal(1.225f, badge.transform.localScale.x, 3);
        Host.Run(1, 0.05f);
        Near(new Vector3(4, 8, 5), rise.transform.position);
    }

    [Fact]
    public void PathDemosWaitForTheUpArrowAndScrubWithLeftAndRight()
    {
        GameObject walker = Obj("walker", false);
        var move = walker.AddComponent<splineMove>();
        move.pathContainer = Path(0, 100);
        move.speed = 10;
        CameraInputDemo demo = walker.AddComponent<CameraInputDemo>();
        walker.SetActive(true);
        // Until the up arrow is pressed, the walker stays at the origin and the demo's info label
        // is drawn.
        Host.Run(0.5f, 0.05f);
        Near(Vector3.zero, walker.transform.position);
        Assert.Contains("Label: " + demo.infoText, Host.Drawn);
        // After the press the walker covers 10 units in about a second at speed 10, and the label
        // is no longer drawn.
        Host.Press(KeyCode.UpArrow);
        Host.Run(1.05f, 0.05f);
        Near(new Vector3(0, 0, 10), walker.transform.position);
        Assert.Empty(Host.Drawn);

        GameObject actor = Obj("actor", false);
        move = actor.AddComponent<splineMove>();
        move.pathContainer = Path(0, 100);
        move.speed = 10;
        var animator = actor.AddComponent<Animator>();
        actor.AddComponent<PathInputDemo>();
        actor.SetActive(true);
        Host.Frame(0.05f);
        // Holding right moves the actor forward along the path at speed 10, and the animator's
        // Speed matches; releasing the key sets Speed to 0.
        Host.Hold("right", true);
        Host.Run(1, 0.05f);
        Near(new Vector3(0, 0, 10), actor.transform.position);
        Assert.Equal(10f, animator.GetFloat("Speed"));
        Host.Hold("right", false);
        Host.Frame(0.05f);
        Assert.Equal(0f, animator.GetFloat("Speed"));
        float yaw = actor.transform.localEulerAngles.y;
        // One 0.05 s frame with left held moves the actor back 0.5 units to z 9.5 and turns its
        // yaw by 180 degrees.
        Host.Hold("left", true);
        Host.Frame(0.05f);
        Near(new Vector3(0, 0, 9.5f), actor.transform.position);
        Assert.Equal((yaw + 180) % 360, actor.transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void HelpersKeepBoolPrefsOneCoinCounterAndPlayTheClick()
    {
        // SetBool stores true as the int 1 under the constant's key, and a stored false wins over
        // a default of true.
        PlayerPreFX.SetBool(AppConstants.UNLOCK_ADS, true);
        Assert.True(PlayerPreFX.GetBool(AppConstants.UNLOCK_ADS));
        Assert.Equal(1, PlayerPrefs.GetInt("unlock_ads"));
        PlayerPreFX.SetBool(AppConstants.UNLOCK_ADS, false);
        Assert.False(PlayerPreFX.GetBool(AppConstants.UNLOCK_ADS, true));

        int coins = GameManager.Instance.CoinCollected;
        GameManager.Instance.CoinCollected++;
        Assert.Equal(coins + 1, GameManager.Instance.CoinCollected);

        gassound sound = Add<gassound>();
        sound.gameObject.AddComponent<AudioSource>();
        // click plays the object's own AudioSource, not the one held in the audio field.
        sound.click();
        Assert.True(sound.GetComponent<AudioSource>().isPlaying);
        Assert.False(sound.audio.isPlaying);
        Assert.Contains("in Start sound", Host.Logs);
    }
}
