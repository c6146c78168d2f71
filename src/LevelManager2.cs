/*
 * Holds shared level state in one lazily created instance. Its Time field is the countdown that
 * PutOnTrack sets for each level and TimeScript lowers every frame.
 */
using UnityEngine;
[System.Serializable]
public class LevelManager2
{
    [HideInInspector]
    public LevelManager2 currentLevel;
    public float Time;
    private static LevelManager2 instance;

    [HideInInspector]
    public int LevelNumber;
    #region SingleTon
    private LevelManager2() { }

    public static LevelManager2 Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LevelManager2();
            }

            return instance;
        }
    }
    #endregion
}
