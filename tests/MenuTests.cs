using UnityEngine;
using Xunit;

public class GameMenuTests : SceneTest
{
    readonly GameMenu menu;

    public GameMenuTests()
    {
        menu = Make("menu").AddComponent<GameMenu>();
        menu.Loading = Make("Loading");
        menu.MainMenu = Make("MainMenu", false);
        menu.LevelSelection = Make("LevelSelection", false);
        menu.SoundOn = Make("SoundOn");
        menu.SoundOff = Make("SoundOff", false);
        menu.Quitpanel = Make("Quitpanel", false);
    }

    [Fact]
    public void LoadingGivesWayToMainMenuAfterFiveSeconds()
    {
        Engine.Wait(4.9f);
        Assert.True(menu.Loading.activeSelf);
        Assert.False(menu.MainMenu.activeSelf);
        Engine.Wait(0.1f);
        Assert.False(menu.Loading.activeSelf);
        Assert.True(menu.MainMenu.activeSelf);
    }
}
