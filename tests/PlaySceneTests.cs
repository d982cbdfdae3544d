using System.Linq;
using UnityEngine;
using Xunit;

public class ComplFailTests : SceneTest
{
    static compl_fail Build()
    {
        var obj = Make("ui");
        obj.AddComponent<AudioSource>();
        var screen = obj.AddComponent<compl_fail>();
        screen.fail = Make("fail", false);
        screen.complete = Make("complete", false);
        screen.pause_panal = Make("pause_panal", false);
        return screen;
    }

    [Fact]
    public void FinishShowsCompleteSavesProgressThatLevelSelectionOpens()
    {
        var screen = Build();
        PlayerPrefs.SetInt("unLock", 2);
        Application.loadedLevel = 3;
        Engine.Hit(screen.gameObject, Make("goal", true, "Finish"));
        Assert.True(screen.complete.activeSelf);
        Assert.True(Said("ad request Unity"));
        Assert.Equal(3, PlayerPrefs.GetInt("unLock"));
        Assert.Equal(0, Time.timeScale);

        Engine.Clear();
        var levels = LevelSelectionTests.Build(n => true);
        Engine.Frames(1);
        Assert.False(LevelSelectionTests.Overlay(levels, 3));
        Assert.True(LevelSelectionTests.Overlay(levels, 4));
    }

    [Fact]
    public void RestartMenuAndNextLoadTheirSceneWithVolumeAndTimeRestored()
    {
        foreach (var (method, level) in new[] { ("restart", 2), ("menu", 0), ("next", 3) })
        {
            Engine.Clear();
            Application.loadedLevel = 2;
            var screen = Build();
            Engine.Hit(screen.gameObject, Make("goal", true, "Finish"));
            AudioListener.volume = 0;
            screen.gameObject.SendMessage(method);
            Engine.Frames(1);
            Assert.Equal(level, Application.loadedLevel);
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1, AudioListener.volume);
        }
    }
}

public class SurfaceScriptTests : SceneTest
{
    static MeshRenderer Surface(int materialType, float opacity)
    {
        var road = Make("road");
        var settings = road.AddComponent<RoadObject>();
        settings.materialType = materialType;
        settings.surfaceOpacity = opacity;
        road.AddComponent<MarkerScript>().objectScript = settings;
        var surface = Make("surface");
        surface.transform.parent = road.transform;
        surface.AddComponent<SurfaceScript>();
        return surface.AddComponent<MeshRenderer>();
    }

    [Fact]
    public void SurfaceGetsItsOwnMaterialByTypeWithTheMarkersOpacity()
    {
        var opaque = Surface(0, 0.25f);
        var alpha = Surface(1, 0.5f);
        Engine.Frames(1);
        Assert.Equal("surfaceMaterial(Clone)", opaque.sharedMaterial.name);
        Assert.Equal(0.25f, opaque.sharedMaterial.color.a);
        Assert.Equal("surfaceAlphaMaterial(Clone)", alpha.sharedMaterial.name);
        Assert.Equal(0.5f, alpha.sharedMaterial.color.a);
    }
}
