using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, fresh PlayerPrefs and time scale 1, as a new install would.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        CarChase.hit = false;
    }

    protected static GameObject Obj(string name = "object", bool active = true)
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.SetActive(active);
        return go;
    }

    protected static Text Label() => Obj("label").AddComponent<Text>();
}
