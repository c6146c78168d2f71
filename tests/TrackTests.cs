/*
 * Checks how the track sets up a chase from the saved Level. The tests cover which rival car,
 * arrow and path it activates, the rival's path and speed, where the player's car is placed and
 * how fast it starts, and how much time LevelManager2 grants. Track wires the scene by hand,
 * filling the numbered enemy car fields by name through reflection. The buttons are checked only
 * by the scene each one requests.
 */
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
        // Start point i sits at x = 100 * i, so pos1 is at (100, 0, 0); the second path field is
        // named path2nd rather than path2.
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
    public void SavedLevelSetsUpItsChaseWhenTheSceneStartsAndTheButtonsLoadTheirScenes()
    {
        Host.Reset(3);
        PlayerPrefs.SetInt("Level", 1);
        PutOnTrack track = Track();
        GameObject turn = Obj("turn");
        turn.transform.position = new Vector3(100, 0, 100);
        // Path 1 gets a single waypoint so that its rival has a route to follow.
        track.path1.waypoints = new[] { turn.transform };
        TimeScript timer = Add<TimeScript>("timer");
        Host.Run(2.5f);
        Assert.True(track.enemyCar1.activeSelf && track.arrow1.activeSelf && track.path1.gameObject.activeSelf);
        Assert.False(track.enemyCar2.activeSelf);
        var mover = track.enemyCar1.GetComponent<splineMove>();
        Assert.Same(track.path1, mover.pathContainer);
        // Level 1 activates only the first rival, arrow and path. That rival follows path1 at
        // speed 13, which over 124 frames of 0.02 s, 2.48 s, carries it 32.24 along z.
        Assert.Equal(13f, mover.speed);
        // The rival starts moving on the second of the 125 frames.
        Near(new Vector3(100, 0, 13 * 2.48f), track.enemyCar1.transform.position);
        // The player's car ends 5 units short of pos1 in both x and z, moving at 5 along x.
        Near(new Vector3(95, 0, -5), track.Car.transform.position);
        Near(new Vector3(5, 0, 0), track.Car.GetComponent<Rigidbody>().velocity);
        Assert.Equal("00:28", timer.time.text);

        track.BtnNextLevel();
        // Each button requests its own scene, some by name and some by build index.
        Assert.Equal("SCene2", Host.RequestedScene);
        track.BtnLevelSelection();
        Assert.Equal("Levelselection", Host.RequestedScene);
        track.ButtonMainMenu();
        Assert.Equal("Main Menu", Host.RequestedScene);
        track.ButtonClick();
        Assert.Equal(3, Host.RequestedScene);
    }

    [Fact]
    public void LevelsElevenToFifteenAddThirtySecondsLevelsOneToFiveSetTheirOwnAndLevelZeroChangesNothing()
    {
        LevelManager2.Instance.Time = 12;
        PlayerPrefs.SetInt("Level", 11);
        PutOnTrack track = Track();
        // Level 11 adds 30 to the 12 seconds already set, giving 42, and activates the first rival
        // as level 1 does.
        track.LevelSelection();
        Assert.Equal(42f, LevelManager2.Instance.Time);
        Assert.True(track.enemyCar1.activeSelf);

        // Levels 1 to 5 set their own time; ten levels on, 30 seconds are added to what is left.
        foreach (var (level, time) in new[] { (1, 30f), (12, 60f), (2, 50f), (13, 80f), (14, 110f), (4, 40f), (15, 70f) })
        {
            // The values chain: 30 then 60; 50 then 80 then 110; 40 then 70.
            PlayerPrefs.SetInt("Level", level);
            track.LevelSelection();
            Assert.Equal(time, LevelManager2.Instance.Time);
        }
        // After this run the third rival, its arrow and its path are active.
        Assert.True(track.enemyCar3.activeSelf && track.arrow3.activeSelf && track.path3.gameObject.activeSelf);

        Host.Reset();
        PlayerPrefs.SetInt("Level", 0);
        track = Track();
        track.Car.transform.position = new Vector3(1, 2, 3);
        track.LevelSelection();
        // Level 0 keeps the 70 seconds left from the previous run, does not move the car and
        // activates no rival.
        Assert.Equal(70f, LevelManager2.Instance.Time);
        Near(new Vector3(1, 2, 3), track.Car.transform.position);
        Assert.False(track.enemyCar1.activeSelf);
    }
}
