using System;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTest
{
    /// <summary>A Level_Selection whose Unlock_N overlays start active where overlayActive(N) says.</summary>
    public static Level_Selection Build(Func<int, bool> overlayActive)
    {
        var levels = Make("levels").AddComponent<Level_Selection>();
        levels.ClickSound = new AudioClip { name = "click" };
        levels.Loading = Make("Loading");
        // The overlays are the public fields Unlock_2 to Unlock_15, set by name; there is no
        // overlay for level 1.
        for (int n = 2; n <= 15; n++)
            typeof(Level_Selection).GetField("Unlock_" + n).SetValue(levels, Make("Unlock_" + n, overlayActive(n)));
        return levels;
    }

    public static bool Overlay(Level_Selection levels, int n) =>
        ((GameObject)typeof(Level_Selection).GetField("Unlock_" + n).GetValue(levels)).activeSelf;

    [Fact]
    public void StartSetsVolumeFromMusicFlagAndHidesLoading()
    {
        // Every overlay starts active here, so only the volume and the Loading panel matter.
        var levels = Build(n => true);
        LiveMenu.musicBool = false;
        Engine.Frames(1);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(levels.Loading.activeSelf);
    }

    /// <summary>Overlays start locked on even levels; progress N hides 2..N and shows the rest, and a
    /// value outside 2..15 leaves them as they are.</summary>
    [Theory]
    [InlineData(5)]
    [InlineData(15)]
    [InlineData(16)]
    public void SavedProgressOpensLevelsUpToIt(int unLock)
    {
        PlayerPrefs.SetInt("unLock", unLock);
        // Overlays start active on even levels only, so a test can tell a value that was left
        // alone from one that was set.
        var levels = Build(n => n % 2 == 0);
        Engine.Frames(1);
        // For example, with unLock 5 overlays 2 to 5 are hidden and 6 to 15 shown; with 16 the
        // even-only pattern from Build remains.
        for (int n = 2; n <= 15; n++)
            Assert.Equal(unLock > 15 ? n % 2 == 0 : n > unLock, Overlay(levels, n));
    }

    [Fact]
    public void EachLevelButtonShowsLoadingLoadsSceneTwoAndLeavesOnlyItsFlag()
    {
        for (int level = 1; level <= 15; level++)
        {
            // Each pass rebuilds the scene because all fifteen buttons are tried within one test.
            Engine.Clear();
            var levels = Build(n => true);
            levels.gameObject.SendMessage("Click_Level" + level);
            Assert.True(Said("sound click"));
            Assert.True(levels.Loading.activeSelf);
            // The isLevel_N flags are static, so they are read with GetValue(null), and only the
            // clicked level's flag may be true.
            for (int n = 1; n <= 15; n++)
                Assert.Equal(n == level, (bool)typeof(Level_Selection).GetField("isLevel_" + n).GetValue(null));
            // LoadLevel takes effect only at the end of a frame, so one frame must run before
            // loadedLevel changes.
            Engine.Frames(1);
            Assert.Equal(2, Application.loadedLevel);
        }
    }

    [Fact]
    public void GoBackLoadsSceneZeroWithAClick()
    {
        Application.loadedLevel = 1;
        Build(n => true).gameObject.SendMessage("Go_Back");
        Engine.Frames(1);
        Assert.True(Said("sound click"));
        Assert.Equal(0, Application.loadedLevel);
    }
}
