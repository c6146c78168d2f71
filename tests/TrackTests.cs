using SWS;
using UnityEngine;
using Xunit;

public class TrackTests : GameTest
{
    /// <summary>The second track as its scene wires it: ten start points, fleeing cars and paths.</summary>
    static PutOnTrack Track()
    {
        PutOnTrack track = Add<PutOnTrack>("track");
        track.Car.AddComponent<Rigidbody>();
        for (int i = 1; i <= 10; i++)
        {
            GameObject start = Obj("pos" + i);
            start.transform.position = new Vector3(100 * i, 0, 0);
            Scenes.Set(track, "pos" + i, start);
            ((GameObject)track.GetType().GetField("enemyCar" + i).GetValue(track)).AddComponent<splineMove>();
            Scenes.Set(track, i == 2 ? "path2nd" : "path" + i, Obj("path" + i, false).AddComponent<PathManager>());
        }
        return track;
    }

    [Fact]
    public void SavedLevelSetsUpItsChaseAndTheButtonsLoadTheirScenes()
    {
        Host.Reset(3);
        PlayerPrefs.SetInt("Level", 4);
        PutOnTrack track = Track();
        track.LevelSelection();
        Assert.True(track.enemyCar4.activeSelf && track.arrow4.activeSelf && track.path4.gameObject.activeSelf);
        Assert.False(track.enemyCar3.activeSelf);
        var mover = track.enemyCar4.GetComponent<splineMove>();
        Assert.Same(track.path4, mover.pathContainer);
        Assert.Equal(19f, mover.speed);
        Assert.Equal(40f, LevelManager2.Instance.Time);
        Near(new Vector3(395, 0, -20), track.Car.transform.position);
        Near(new Vector3(0, 0, 10), track.Car.GetComponent<Rigidbody>().velocity);
        Near(new Vector3(395, 10, -20), track.Cam.transform.position);

        track.BtnNextLevel();
        Assert.Equal("SCene2", Host.RequestedScene);
        track.BtnLevelSelection();
        Assert.Equal("Levelselection", Host.RequestedScene);
        track.ButtonMainMenu();
        Assert.Equal("Main Menu", Host.RequestedScene);
        track.ButtonClick();
        Assert.Equal(3, Host.RequestedScene);
    }

    [Fact]
    public void LevelElevenAddsThirtySecondsLevelOneSetsThirtyAndLevelZeroChangesNothing()
    {
        LevelManager2.Instance.Time = 12;
        PlayerPrefs.SetInt("Level", 11);
        PutOnTrack track = Track();
        track.LevelSelection();
        Assert.Equal(42f, LevelManager2.Instance.Time);
        Assert.True(track.enemyCar1.activeSelf);

        PlayerPrefs.SetInt("Level", 1);
        track.LevelSelection();
        Assert.Equal(30f, LevelManager2.Instance.Time);

        Host.Reset();
        PlayerPrefs.SetInt("Level", 0);
        track = Track();
        track.Car.transform.position = new Vector3(1, 2, 3);
        track.LevelSelection();
        Assert.Equal(30f, LevelManager2.Instance.Time);
        Near(new Vector3(1, 2, 3), track.Car.transform.position);
        Assert.False(track.enemyCar1.activeSelf);
    }
}
