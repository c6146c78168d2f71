/*
 * Checks that the main menu labels its button with the saved level, and that playing keeps a saved
 * level but turns 0 into 1 before requesting SCene2.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuShowsTheSavedLevelAndPlayKeepsItOrSavesOne()
    {
        PlayerPrefs.SetInt("Level", 4);
        Menu menu = Scenes.MainMenu();
        Host.Frame(0.02f);
        Assert.Equal("LeveL : 4", menu.BtnText.text);

        menu.level1();
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.Equal("SCene2", Host.RequestedScene);

        PlayerPrefs.SetInt("Level", 0);
        menu.level1();
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }
}
