/*
 * Exercises the in-race HUD. A minimap camera's field of view follows the distance between the
 * player's vehicle and the held fleeing car. The tests also cover the distance readout, the coin
 * counter, the dashboard labels, the touch pedal's input ramp, hit objects surviving collisions
 * and boolean reads of saved preferences. Each test builds its objects, advances the host by fixed
 * frame times, then reads back text, numbers and preference values.
 */
using SWS;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class HudTests : GameTest
{
    /// <summary>The chase with the fleeing car held still and the minimap camera the scene adds.</summary>
    static MiniCamZoom Minimap(out Scenes.Chase chase)
    {
        chase = Chase(PlayerPosition.Position1, raceStart: false);
        chase.enemies[1].GetComponent<splineMove>().speed = 0;
        GameObject minimap = Obj("minimap");
        minimap.AddComponent<Camera>();
        MiniCamZoom zoom = Scenes.Add<MiniCamZoom>(minimap);
        zoom.obj = chase.controller;
        return zoom;
    }

    static float FieldOfView(Scenes.Chase chase, MiniCamZoom zoom, float distance)
    {
        // Puts the vehicle the given distance behind the held car along z, then runs one 0.02 s
        // frame so the zoom reacts before the field of view is read.
        chase.controller.vihecal.transform.position = chase.enemies[1].transform.position + new Vector3(0, 0, -distance);
        Host.Frame(0.02f);
        return zoom.GetComponent<Camera>().fieldOfView;
    }

    [Fact]
    public void HudShowsDistanceMinimapZoomCoinsDashboardAndPedal()
    {
        MiniCamZoom zoom = Minimap(out Scenes.Chase chase);
        // At 100 units the field of view reads 50, and the distance label shows the same 100.
        Assert.Equal(50f, FieldOfView(chase, zoom, 100));
        Assert.Equal("100", chase.distance.time.text);

        PlayerPrefs.SetInt("YourTotalScore", 7);
        currency coins = Add<currency>();
        GameObject dashboard = Obj("dashboard");
        var inputs = dashboard.AddComponent<RCCDashboardInputs>();
        inputs.RPM = 3000.4f;
        inputs.KMH = 88.6f;
        inputs.Gear = 2;
        RCCUIDashboardDisplay display = Scenes.Add<RCCUIDashboardDisplay>(dashboard);
        RCCUIController pedal = Add<RCCUIController>();
        pedal.OnPointerDown(new PointerEventData());
        Host.Frame(0.1f);
        // A saved score of 7 shows padded to two digits. RPM 3000.4 shows as 3000, 88.6 km/h
        // rounds to 89, and gear 2 is displayed as 3.
        Assert.Equal("07", coins.amount.text);
        Assert.Equal("3000", display.RPMLabel.text);
        Assert.Equal("89", display.KMHLabel.text);
        Assert.Equal("3", display.GearLabel.text);
        // After 0.1 s of holding, the pedal input has reached 0.3, compared to three decimal
        // places.
        Assert.Equal(0.3f, pedal.input, 3);
        inputs.Gear = -1;
        Host.Frame(0.02f);
        // A negative gear is displayed as R.
        Assert.Equal("R", display.GearLabel.text);
    }

    [Fact]
    public void ThresholdsAndClampsHold()
    {
        MiniCamZoom zoom = Minimap(out Scenes.Chase chase);
        // 20 units gives 45 and 400 gives 120, the lower and upper values this test expects.
        Assert.Equal(45f, FieldOfView(chase, zoom, 20));
        Assert.Equal(120f, FieldOfView(chase, zoom, 400));

        RCCUIController pedal = Add<RCCUIController>();
        pedal.OnPointerDown(new PointerEventData());
        Host.Run(1);
        // Held for a second, the input stops at 1; a second after release it is back at 0.
        Assert.Equal(1f, pedal.input);
        pedal.OnPointerUp(new PointerEventData());
        Host.Run(1);
        Assert.Equal(0f, pedal.input);

        Hit wall = Add<Hit>("wall");
        TraficBendCone cone = Add<TraficBendCone>("cone");
        Host.Collide(wall.gameObject, Obj("car"), new Vector3(0, 0, 5));
        Host.Collide(cone.gameObject, Obj("car"), new Vector3(3, 0, 4));
        // Both hit objects must still exist after being struck by the car.
        Assert.True(wall.gameObject && cone.gameObject);

        PlayerPrefs.SetInt("sound", 0);
        // A stored 0 reads as false despite the true default, while music, which this test never
        // sets, returns the default true.
        Assert.False(PlayerPreFX.GetBool("sound", true));
        Assert.True(PlayerPreFX.GetBool("music", true));
    }
}
