/// <summary>
/// GameManager Script
/// </summary>
public class GameManager
{
    /// <summary>
    /// Backing field for Instance: the first read creates it, and every later read returns that
    /// same object.
    /// </summary>
    static GameManager instance;

    #region Variables
    public bool isLog;
    public int CoinCollected;
    public bool IsPerson;
    #endregion

    #region SingleTon
    public GameManager()
    {

    }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
    #endregion

}
