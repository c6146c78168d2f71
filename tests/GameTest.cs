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

    protected static Text Label() => Obj("label").AddComponent<Text>();
}
