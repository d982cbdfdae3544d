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
        for (int n = 2; n <= 15; n++)
            typeof(Level_Selection).GetField("Unlock_" + n).SetValue(levels, Make("Unlock_" + n, overlayActive(n)));
        return levels;
    }

    public static bool Overlay(Level_Selection levels, int n) =>
        ((GameObject)typeof(Level_Selection).GetField("Unlock_" + n).GetValue(levels)).activeSelf;
}
