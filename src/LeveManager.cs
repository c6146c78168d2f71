using UnityEngine;

public class LeveManager : MonoBehaviour
{
    public LevelManager[] levels;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// no must be a valid index into levels, or an IndexOutOfRangeException is thrown.
    /// </summary>
    public void levelSelect(int no)
    {
        LevelManager.Instance.currentLevel = levels[no];
    }


}
