using UnityEngine;
using Xunit;

public class GameMenuTests : SceneTest
{
    readonly GameMenu menu;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with a freshly wired menu.
    /// </summary>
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
        // Wait(4.9f) runs 245 frames of 0.02 seconds, and Wait(0.1f) runs 5 more, so the switch is
        // pinned between 4.9 and 5.0 seconds of game time.
        Engine.Wait(4.9f);
        Assert.True(menu.Loading.activeSelf);
        Assert.False(menu.MainMenu.activeSelf);
        Engine.Wait(0.1f);
        Assert.False(menu.Loading.activeSelf);
        Assert.True(menu.MainMenu.activeSelf);
    }

    [Fact]
    public void PlayAndBackSwapPanelsAndBackUnpausesAudio()
    {
        menu.MainMenu.SetActive(true);
        // SendMessage calls the handler at once, so no frame runs between the call and the checks.
        menu.gameObject.SendMessage("Play");
        Assert.False(menu.MainMenu.activeSelf);
        Assert.True(menu.LevelSelection.activeSelf);
        // Pausing first shows that Back itself clears the pause and restores the sound buttons.
        menu.gameObject.SendMessage("Soundon");
        menu.gameObject.SendMessage("Back");
        Assert.True(menu.MainMenu.activeSelf);
        Assert.False(menu.LevelSelection.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.True(menu.SoundOn.activeSelf);
        Assert.False(menu.SoundOff.activeSelf);
    }

    [Fact]
    public void MoreOpensTheDevelopersStorePage()
    {
        menu.gameObject.SendMessage("More");
        Assert.True(Said("open url https://play.google.com/store/apps/developer?id=Sample+Dev+Team"));
    }

    [Fact]
    public void EscapeOpensQuitPanelNoHidesItYesQuits()
    {
        // The key is only visible to Input.GetKeyDown during the next frame, so a frame has to
        // run.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frames(1);
        Assert.True(menu.Quitpanel.activeSelf);
        menu.gameObject.SendMessage("No");
        Assert.False(menu.Quitpanel.activeSelf);
        menu.gameObject.SendMessage("Yes");
        Assert.True(Engine.QuitCalled);
    }

    [Fact]
    public void SoundButtonsPauseAndResumeAudioAndSwap()
    {
        menu.gameObject.SendMessage("Soundon");
        Assert.True(AudioListener.pause);
        Assert.False(menu.SoundOn.activeSelf);
        Assert.True(menu.SoundOff.activeSelf);
        menu.gameObject.SendMessage("Soundoff");
        Assert.False(AudioListener.pause);
        Assert.True(menu.SoundOn.activeSelf);
        Assert.False(menu.SoundOff.activeSelf);
    }
}

public class MainMenuTests : SceneTest
{
    readonly main_menu menu;

    public MainMenuTests()
    {
        var obj = Make("menu");
        // The AudioSource is added so the click sound can be played from this object;
        // AudioSource.Play prints "sound from menu", which the play test checks.
        obj.AddComponent<AudioSource>();
        menu = obj.AddComponent<main_menu>();
        menu.level_selection = Make("level_selection", false);
        menu.quit_panal = Make("quit_panal", false);
        menu.loading_panal = Make("loading_panal", false);
        menu.main_menu_panal = Make("main_menu_panal", false);
        menu.soundon = Make("soundon");
        menu.soundoff = Make("soundoff", false);
    }

    [Fact]
    public void LoadingPanelGivesWayToMenuAfterFiveSecondsThenAUnityAd()
    {
        Engine.Wait(4.9f);
        Assert.True(menu.loading_panal.activeSelf);
        Assert.False(Said("ad request Unity"));
        Engine.Wait(0.1f);
        Assert.False(menu.loading_panal.activeSelf);
        Assert.True(menu.main_menu_panal.activeSelf);
        Assert.True(Said("ad request Unity"));
    }

    [Fact]
    public void PlayShowsLevelSelectionBackReturnsWithAnAppLovinAd()
    {
        menu.gameObject.SendMessage("play");
        Assert.True(menu.level_selection.activeSelf);
        Assert.True(Said("sound from menu"));
        menu.gameObject.SendMessage("back");
        Assert.False(menu.level_selection.activeSelf);
        Assert.True(menu.main_menu_panal.activeSelf);
        Assert.True(Said("ad request AppLovin"));
    }

    [Fact]
    public void MoreOpensTheDevelopersStorePage()
    {
        menu.gameObject.SendMessage("more");
        Assert.True(Said("open url https://play.google.com/store/apps/dev?id=DEVELOPER_ID"));
    }

    [Fact]
    public void EscapeRequestsRewardedVideoAndOpensQuitPanelNoHidesYesQuits()
    {
        Engine.PressKey(KeyCode.Escape);
        Engine.Frames(1);
        Assert.True(Said("ad request AppLovin rewarded video"));
        Assert.True(menu.quit_panal.activeSelf);
        menu.gameObject.SendMessage("no");
        Assert.False(menu.quit_panal.activeSelf);
        menu.gameObject.SendMessage("yes");
        Assert.True(Engine.QuitCalled);
    }

    [Fact]
    public void SoundButtonsSetVolumeAndSwap()
    {
        // soundn and soundf are the handler names as the script declares them.
        menu.gameObject.SendMessage("soundn");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(menu.soundoff.activeSelf);
        Assert.False(menu.soundon.activeSelf);
        menu.gameObject.SendMessage("soundf");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(menu.soundon.activeSelf);
        Assert.False(menu.soundoff.activeSelf);
    }
}

public class LiveMenuTests : SceneTest
{
    // Button centres on the 1920 by 1080 screen.
    const float Left = 100, PlayX = 1500, PlayY = 900, MoreY = 500, MusicY = 700, OtherY = 900;
    readonly LiveMenu menu;

    public LiveMenuTests()
    {
        menu = Make("menu").AddComponent<LiveMenu>();
        menu.myskin1 = new GUISkin { customStyles = new[] { new GUIStyle { name = "play" }, new GUIStyle { name = "other" }, new GUIStyle { name = "more" } } };
        menu.GameTitleTexture = new Texture { name = "title" };
        menu.musicOn = new GUIStyle { name = "on" };
        menu.musicOff = new GUIStyle { name = "off" };
        menu.Click_Sound = new AudioClip { name = "click" };
    }

    /// <summary>
    /// A queued click lasts only for the next frame, so each click is followed by exactly one
    /// frame.
    /// </summary>
    void Click(float x, float y)
    {
        Engine.Click(x, y);
        Engine.Frames(1);
    }

    [Fact]
    public void DrawsTitleAndFourButtonsAndPlayLoadsSceneOne()
    {
        Engine.Frames(1);
        // Drawn is cleared before each OnGUI pass, so it holds the last frame's draws in draw
        // order; each rect is a fraction of 1920 by 1080, for example 1440 = 0.75 × 1920, 864 =
        // 0.8 × 1080, 384 = 0.2 × 1920 and 162 = 0.15 × 1080.
        Assert.Equal(new[] { "texture title at (192, 54, 768, 378)", "button play at (1440, 864, 384, 162)",
            "button more at (48, 432, 384, 162)", "button other at (48, 864, 384, 162)", "button on at (48, 648, 384, 162)" }, Engine.Drawn);
        // (1500, 900) lies inside the play rect, whose x spans 1440 to 1824 and y spans 864 to
        // 1026; likewise Left 100 lies in 48 to 432, and MoreY, MusicY and OtherY fall inside the
        // rects whose tops are at 432, 648 and 864.
        Click(PlayX, PlayY);
        // The load requested in OnGUI is applied at the end of that same frame.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StoreButtonsAndGame1Game2OpenTheirPagesWithAClick()
    {
        Click(Left, MoreY);
        Click(Left, OtherY);
        menu.gameObject.SendMessage("Game1");
        menu.gameObject.SendMessage("Game2");
        // Engine.Log keeps every printed line in order, so each page must be preceded by its own
        // click sound.
        Assert.Equal(new[] {
            "sound click", "open url https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en",
            "sound click", "open url https://play.google.com/store/apps/details?id=com.example.checkpostduty",
            "sound click", "open url https://play.google.com/store/apps/details?id=com.example.stuntcar",
            "sound click", "open url https://play.google.com/store/apps/details?id=com.example.cargotruck" }, Engine.Log);
    }

    [Fact]
    public void MusicButtonTogglesVolumeAndSavesVal()
    {
        Click(Left, MusicY);
        // An extra frame redraws the menu after the toggle, so the off style appears in Drawn.
        Engine.Frames(1);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("val"));
        Assert.Contains("button off at (48, 648, 384, 162)", Engine.Drawn);
        Click(Left, MusicY);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("val"));
    }

    [Fact]
    public void SavedValOfOneStartsMuted()
    {
        PlayerPrefs.SetInt("val", 1);
        // musicBool is set true before Start runs, to show that a saved val of 1 overrides it.
        LiveMenu.musicBool = true;
        Engine.Frames(1);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(LiveMenu.musicBool);
    }

    [Fact]
    public void EscapeQuitsAtOnce()
    {
        // Here Escape quits straight away instead of opening a quit panel.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frames(1);
        Assert.True(Engine.QuitCalled);
    }
}

public class LoadingScreenTests : SceneTest
{
    [Fact]
    public void DrawsBackgroundOverTheWholeScreen()
    {
        Make("loading").AddComponent<Loading_Screen>().Background = new Texture { name = "background" };
        Engine.Frames(1);
        Assert.Equal(new[] { "texture background at (0, 0, 1920, 1080)" }, Engine.Drawn);
    }
}
