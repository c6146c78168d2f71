using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, fresh PlayerPrefs and time scale 1, as a new install would,
/// and builds its scene with the example's Scenes, as the game's scenes are wired.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        CarChase.hit = false;
    }

    protected static GameObject Obj(string name = "object", bool active = true) => Scenes.Obj(name, active);

    protected static T Add<T>(string name = "object") where T : MonoBehaviour, new() => Scenes.Add<T>(Obj(name));

    protected static GameObject Player()
    {
        GameObject player = Obj("van");
        player.tag = "Player";
        player.AddComponent<RCCCarControllerV2>();
        return player;
    }

    protected static Vector3 Scale(GameObject tile) => tile.GetComponent<RectTransform>().localScale;

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
    }

    /// <summary>The chase scene for a level at the given position; without the race start the timer runs at once.</summary>
    protected static Scenes.Chase Chase(PlayerPosition position, int time = 60, bool raceStart = true)
    {
        LevelManager.Instance.currentLevel = Scenes.Level(position, time);
        Scenes.Chase chase = Scenes.ChaseScene();
        chase.start.enabled = raceStart;
        return chase;
    }

    /// <summary>Runs frames through the slowed intro and the countdown until the pause button shows.</summary>
    protected static void StartRace(Scenes.Chase chase)
    {
        for (int frame = 0; frame < 1000 && !chase.start.pauseBtn.activeSelf; frame++)
            Host.Frame(Time.timeScale < 0.1f ? 0.5f : 0.05f);
    }
}
