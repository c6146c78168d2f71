using UnityEngine;
using Xunit;

public class AreaSelectionTests : GameTest
{
    static Vector3 Scale(GameObject tile) => tile.GetComponent<RectTransform>().localScale;

    [Fact]
    public void ChosenAreaIsSavedUnderEnvironmentAndHighlightedNextTime()
    {
        PlayerPrefs.SetInt("vehicle", 0);
        PlayerPrefs.SetInt("LakeSide", 1);
        LevelController areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        areas.LakeSide();
        Assert.Equal(1, PlayerPrefs.GetInt("Environment"));
        Assert.Equal(0, PlayerPrefs.GetInt("vehicle"));

        Host.Reset();
        areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        Assert.Equal(0.53f, Scale(areas.lakeside).x);
        Assert.Equal(0.47f, Scale(areas.residentail).x);
        Assert.Equal(0.47f, Scale(areas.skyscrapers).x);
    }
}
