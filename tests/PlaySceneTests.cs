/*
 * Exercises each game script through the static Engine harness. A test builds GameObjects with
 * Make and attaches the script under test. It then delivers contacts with Engine.Hit or
 * Engine.Enter, advances time with Engine.Frames or Engine.Wait, and asserts on which objects are
 * active, PlayerPrefs, Time.timeScale, AudioListener.volume and the Engine log. SceneTest's
 * constructor clears the engine and PlayerPrefs before every test, so a test that builds several
 * scenes in one method calls Engine.Clear itself between them. The tag passed to Make on the
 * contacting object is what separates the cases.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ComplFailTests : SceneTest
{
    /// <summary>
    /// Builds the end-of-level screen with its fail, complete and pause panels inactive, so each
    /// assertion that a panel is active shows that the script switched it on.
    /// </summary>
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
        // Stored progress is 2 and the loaded level is 3, so finishing raises unLock to 3. The
        // next test keeps both at 3 and expects no change.
        PlayerPrefs.SetInt("unLock", 2);
        Application.loadedLevel = 3;
        Engine.Hit(screen.gameObject, Make("goal", true, "Finish"));
        Assert.True(screen.complete.activeSelf);
        Assert.True(Said("ad request Unity"));
        Assert.Equal(3, PlayerPrefs.GetInt("unLock"));
        Assert.Equal(0, Time.timeScale);

        // Only the scene is cleared here, not PlayerPrefs, because the level selection built next
        // has to see the unLock value of 3 written above.
        Engine.Clear();
        var levels = LevelSelectionTests.Build(n => true);
        // One frame lets the level selection set itself up. Its overlays then show level 3 open
        // and level 4 still covered.
        Engine.Frames(1);
        Assert.False(LevelSelectionTests.Overlay(levels, 3));
        Assert.True(LevelSelectionTests.Overlay(levels, 4));
    }

    [Fact]
    public void ProgressRisesOnlyWhileTheLoadedLevelIsAboveIt()
    {
        var screen = Build();
        // The stored and loaded levels are equal (3 and 3), so finishing must leave unLock at 3
        // rather than raise it to 4.
        PlayerPrefs.SetInt("unLock", 3);
        Application.loadedLevel = 3;
        Engine.Hit(screen.gameObject, Make("goal", true, "Finish"));
        Assert.Equal(3, PlayerPrefs.GetInt("unLock"));
    }

    [Fact]
    public void FailTriggerRequestsAdShowsFailAndStopsTime()
    {
        var screen = Build();
        // The fail contact requests a Heyzap ad, while finishing and pausing request a Unity ad.
        Engine.Enter(screen.gameObject, Make("water", true, "fail"));
        Assert.True(Said("ad request Heyzap"));
        Assert.True(screen.fail.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseMutesStopsTimeAndShowsPanelResumeUndoesIt()
    {
        var screen = Build();
        // SendMessage calls the method by name, so these strings must match the script's method
        // names exactly.
        screen.gameObject.SendMessage("pause");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Time.timeScale);
        Assert.True(screen.pause_panal.activeSelf);
        Assert.True(Said("ad request Unity"));
        screen.gameObject.SendMessage("resume");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);
        Assert.False(screen.pause_panal.activeSelf);
    }

    [Fact]
    public void RestartMenuAndNextLoadTheirSceneWithVolumeAndTimeRestored()
    {
        // Each pair is a method name and the level it should load, starting from loaded level 2:
        // restart gives 2, menu gives 0 and next gives 3. The loop clears the scene itself because
        // the base constructor runs once per test, not once per pass.
        foreach (var (method, level) in new[] { ("restart", 2), ("menu", 0), ("next", 3) })
        {
            Engine.Clear();
            Application.loadedLevel = 2;
            var screen = Build();
            // Finishing sets timeScale to 0, and the volume is then forced to 0. The assertions
            // after the call therefore show that each method restores both values to 1.
            Engine.Hit(screen.gameObject, Make("goal", true, "Finish"));
            AudioListener.volume = 0;
            screen.gameObject.SendMessage(method);
            // The loaded level is read only after a frame, so the load has a frame in which to
            // take effect.
            Engine.Frames(1);
            Assert.Equal(level, Application.loadedLevel);
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1, AudioListener.volume);
        }
    }
}

public class SurfaceScriptTests : SceneTest
{
    /// <summary>
    /// Builds a road holding a RoadObject with the given type and opacity, plus a MarkerScript that
    /// points at it. A child surface object carries the SurfaceScript. The returned renderer is
    /// where the chosen material shows up.
    /// </summary>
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
        // Type 0 gives surfaceMaterial and type 1 gives surfaceAlphaMaterial. The "(Clone)" names
        // show that each surface gets its own instance, and each instance's alpha equals the
        // opacity passed in (0.25 and 0.5).
        var opaque = Surface(0, 0.25f);
        var alpha = Surface(1, 0.5f);
        Engine.Frames(1);
        Assert.Equal("surfaceMaterial(Clone)", opaque.sharedMaterial.name);
        Assert.Equal(0.25f, opaque.sharedMaterial.color.a);
        Assert.Equal("surfaceAlphaMaterial(Clone)", alpha.sharedMaterial.name);
        Assert.Equal(0.5f, alpha.sharedMaterial.color.a);
    }
}

public class CollisionTests : SceneTest
{
    [Fact]
    public void LevelEndStopsTimeAndShowsLevelComplete()
    {
        var truck = Make("truck").AddComponent<LevComplete>();
        truck.levelComplete = Make("levelComplete", false);
        Engine.Hit(truck.gameObject, Make("end", true, "levelend"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(truck.levelComplete.activeSelf);
    }

    [Fact]
    public void ExplodePlaysEffectAndRemovesTruckWhenItEnds()
    {
        var effect = Make("effect");
        var particles = effect.AddComponent<ParticleSystem>();
        // With a duration of 1, the truck is still present after 0.98 seconds and gone one frame
        // later, so its removal follows the end of the effect.
        particles.duration = 1;
        var explode = effect.AddComponent<Explode>();
        explode.playertruck = Make("truck");
        explode.explode();
        Assert.True(particles.isPlaying);
        Engine.Wait(0.98f);
        Assert.Contains(explode.playertruck, Engine.Objects);
        Engine.Frames(1);
        Assert.DoesNotContain(explode.playertruck, Engine.Objects);
    }

    [Theory]
    [InlineData("truck", 1)]
    [InlineData("car", 0)]
    public void MineExplodesOnlyUnderTheTruckAndIsRemovedEitherWay(string other, int explosions)
    {
        var mine = Make("mine").AddComponent<Explosve_Mines>();
        mine.transform.position = new Vector3(4, 0, 7);
        mine.explosion = Make("explosion");
        // The template is taken out of Engine.Objects so that only spawned clones are counted
        // below.
        Engine.Objects.Remove(mine.explosion);
        Engine.Hit(mine.gameObject, Make(other));
        Engine.Frames(1);
        var spawned = Engine.Objects.Where(o => o.name == "explosion(Clone)").ToList();
        Assert.Equal(explosions, spawned.Count);
        // Each clone's z must equal the mine's z of 7.
        Assert.All(spawned, o => Assert.Equal(7, o.transform.position.z));
        Assert.DoesNotContain(mine.gameObject, Engine.Objects);
    }

    [Fact]
    public void CheckpointsHandControlFromCarToCarAndFinishStopsAll()
    {
        var player = Make("player").AddComponent<Payercollusion>();
        player.obj = Make("camera").AddComponent<RCCCarCamera>();
        player.car1 = Make("car1").AddComponent<RCCCarControllerV2>();
        player.car2 = Make("car2").AddComponent<RCCCarControllerV2>();
        player.car3 = Make("car3").AddComponent<RCCCarControllerV2>();
        (player.cube0, player.cube, player.cub1) = (Make("cube0"), Make("cube"), Make("cub1"));
        // After start-up only car1 is enabled, and cube and cub1 are hidden.
        Engine.Frames(1);
        Assert.False(player.car2.enabled || player.car3.enabled || player.cube.activeSelf || player.cub1.activeSelf);

        // A cube-tagged contact hands control and the camera target from car1 to car2 and swaps
        // cube0 for cube. A cube1 tag then moves on to car3 and cub1, and Finish disables car3,
        // stops time and hides cub1.
        Engine.Hit(player.gameObject, Make("check", true, "cube"));
        Assert.False(player.car1.enabled);
        Assert.True(player.car2.enabled);
        Assert.Same(player.car2.transform, player.obj.playerCar);
        Assert.True(player.cube.activeSelf);
        Assert.False(player.cube0.activeSelf);

        Engine.Hit(player.gameObject, Make("check1", true, "cube1"));
        Assert.False(player.car2.enabled);
        Assert.True(player.car3.enabled);
        Assert.Same(player.car3.transform, player.obj.playerCar);
        Assert.True(player.cub1.activeSelf);
        Assert.False(player.cube.activeSelf);

        Engine.Hit(player.gameObject, Make("goal", true, "Finish"));
        Assert.False(player.car3.enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.False(player.cub1.activeSelf);
    }
}

public class ParkingTests : SceneTest
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets a fresh truck built by the
    /// constructor.
    /// </summary>
    readonly ParkingScrpt parking;

    public ParkingTests()
    {
        parking = Make("truck").AddComponent<ParkingScrpt>();
        parking.mySlider = Make("slider").AddComponent<UnityEngine.UI.Slider>();
        parking.GloCube = new[] { Make("cube0"), Make("cube1"), Make("cube2") };
        // One frame runs the script's start-up, which leaves only the first cube shown.
        Engine.Frames(1);
    }

    [Fact]
    public void OnlyTheFirstCubeShowsAndEachCubeTriggerMovesTheGuideOn()
    {
        // Each GloCube contact advances the shown cube by one, and the Finish contact between them
        // does not halt this. After the last cube none is shown, and SliderInc is false once a
        // GloCube contact follows Finish.
        Assert.Equal(new[] { true, false, false }, parking.GloCube.Select(c => c.activeSelf));
        Engine.Enter(parking.gameObject, Make("guide", true, "GloCube"));
        Assert.Equal(new[] { false, true, false }, parking.GloCube.Select(c => c.activeSelf));
        Engine.Enter(parking.gameObject, Make("guide", true, "GloCube"));
        Engine.Enter(parking.gameObject, Make("bay", true, "Finish"));
        Engine.Enter(parking.gameObject, Make("guide", true, "GloCube"));
        Assert.Equal(new[] { false, false, false }, parking.GloCube.Select(c => c.activeSelf));
        Assert.False(parking.SliderInc);
    }

    [Fact]
    public void SliderFillsInFinishAndHoldsWhileTimeIsStopped()
    {
        Engine.Enter(parking.gameObject, Make("bay", true, "Finish"));
        // Two frames bring the slider to 0.4, which is 0.2 per frame. At timeScale 0 the value
        // holds, so each step scales with time. Five more frames would reach 1.4, but the slider
        // stops at its maximum of 1.
        Engine.Frames(2);
        Assert.Equal(0.4f, parking.mySlider.value, 3);
        Time.timeScale = 0;
        Engine.Frames(2);
        Assert.Equal(0.4f, parking.mySlider.value, 3);
        Time.timeScale = 1;
        Engine.Frames(5);
        Assert.Equal(1, parking.mySlider.value);
    }

    [Fact]
    public void SliderDrainsAfterAnyOtherTrigger()
    {
        Engine.Enter(parking.gameObject, Make("bay", true, "Finish"));
        // Three frames fill the slider to 0.6. One frame after a GloCube contact it reads 0.4,
        // which is one step of 0.2 back down.
        Engine.Frames(3);
        Engine.Enter(parking.gameObject, Make("guide", true, "GloCube"));
        Engine.Frames(1);
        Assert.Equal(0.4f, parking.mySlider.value, 3);
    }
}

public class PassengerTests : SceneTest
{
    readonly GameObject bus;

    public PassengerTests()
    {
        // The bus is tagged Player and moves at (3, -1, 4). The doors are at x 10 and x -4.
        bus = Make("bus", true, "Player");
        bus.AddComponent<Rigidbody>().velocity = new Vector3(3, -1, 4);
        Make("Door1").transform.position = new Vector3(10, 0, 0);
        Make("Door2").transform.position = new Vector3(-4, 0, 0);
    }

    static Passengerscript Passenger(string name, Passengerscript.gender gender = Passengerscript.gender.Male)
    {
        var passenger = Make(name).AddComponent<Passengerscript>();
        passenger.gameObject.AddComponent<Animation>();
        passenger.busDoor = new Transform[2];
        passenger.speedMoving = 6;
        passenger.Gender = gender;
        return passenger;
    }

    [Fact]
    public void PassengerFindsBusWalksToNearerDoorHoldingTheBusAndBoards()
    {
        var passenger = Passenger("woman", Passengerscript.gender.Female);
        Engine.Frames(1);
        Assert.Same(bus, passenger.bus);
        Assert.Equal(1, passenger.moveToward);
        // From the origin, Door1 is 10 away and Door2 is 4 away, so the passenger takes door index
        // 1. In one frame it moves 0.12 toward -x, faces 270 degrees about y and plays the female
        // clip "walk".
        Assert.Equal(-0.12f, passenger.transform.position.x, 3);
        Assert.Equal(270, passenger.transform.rotation.eulerAngles.y, 1);
        Assert.Equal("walk", passenger.GetComponent<Animation>().clip);
        // While the passenger walks, the bus loses its horizontal velocity but keeps its y value
        // of -1.
        Assert.Equal(new Vector3(0, -1, 0), bus.GetComponent<Rigidbody>().velocity);
        Engine.Wait(0.32f);
        Assert.True(passenger.gameObject.activeSelf);
        // The passenger is still active after the wait and boards on the next frame: it is marked
        // in the bus, parented to the bus and deactivated.
        Engine.Frames(1);
        Assert.True(passenger.inBus);
        Assert.Same(bus.transform, passenger.transform.parent);
        Assert.False(passenger.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(7, 0)]
    [InlineData(3, 1)]
    public void PassengerTakesTheNearerDoorAndDoorTwoOnATie(float x, int door)
    {
        // At x 7 the doors are 3 and 11 away, which gives index 0. At x 3 both are 7 away, and the
        // tie goes to index 1.
        var passenger = Passenger("man");
        passenger.transform.position = new Vector3(x, 0, 0);
        Engine.Frames(1);
        Assert.Equal(door, passenger.moveToward);
        Assert.Equal("maleWalk", passenger.GetComponent<Animation>().clip);
    }

    [Fact]
    public void TriggerPassengerWaitsForACube()
    {
        var trigger = Make("trigger").AddComponent<collision1>();
        trigger.objmale1 = Passenger("man");
        Engine.Frames(1);
        // At start-up this passenger is disabled and stays at x 0 until a cube-tagged object
        // enters.
        Assert.False(trigger.objmale1.enabled);
        Assert.Equal(0, trigger.objmale1.transform.position.x);
        Engine.Enter(trigger.gameObject, Make("box", true, "cube"));
        Assert.True(trigger.objmale1.enabled);
    }

    [Fact]
    public void CamSwitchSwapsCamerasFor13SecondsStartsMenAndDropShowsArmy()
    {
        var stop = Make("stop").AddComponent<collsion>();
        for (int i = 1; i <= 5; i++)
        {
            // Reflection fills the fields objmale1 to objmale5 and objarmi1 to objarmi5 by name,
            // so those names must exist on collsion.
            typeof(collsion).GetField("objmale" + i).SetValue(stop, Passenger("man" + i));
            typeof(collsion).GetField("objarmi" + i).SetValue(stop, Passenger("army" + i));
        }
        (stop.RccMainCam, stop.MainCam) = (Make("RccMainCam"), Make("MainCam", false));
        Engine.Frames(1);
        // At start-up the men are disabled and the army passengers are disabled and hidden.
        Assert.False(stop.objmale1.enabled || stop.objarmi5.enabled || stop.objarmi5.gameObject.activeSelf);

        var camSwitch = Make("switch", true, "CamSwitch");
        // The CamSwitch contact turns on MainCam, turns off RccMainCam, enables the men and
        // removes the switch object. The swap lasts 13 seconds: it still holds at 12.9 and has
        // reverted by 13.
        Engine.Enter(stop.gameObject, camSwitch);
        Engine.Frames(1);
        Assert.True(stop.MainCam.activeSelf);
        Assert.False(stop.RccMainCam.activeSelf);
        Assert.True(stop.objmale1.enabled && stop.objmale5.enabled);
        Assert.DoesNotContain(camSwitch, Engine.Objects);
        Engine.Wait(12.9f);
        Assert.True(stop.MainCam.activeSelf);
        Engine.Wait(0.1f);
        Assert.False(stop.MainCam.activeSelf);
        Assert.True(stop.RccMainCam.activeSelf);

        // The drop contact shows and enables every army passenger.
        Engine.Enter(stop.gameObject, Make("drop", true, "drop"));
        Assert.True(stop.objarmi1.gameObject.activeSelf && stop.objarmi5.gameObject.activeSelf);
        Assert.True(stop.objarmi1.enabled && stop.objarmi5.enabled);
    }
}

public class SwingTests : SceneTest
{
    /// <summary>The angle about z is -0.3 degrees times the count: up to the turn, then back to 12, then on again.</summary>
    [Theory]
    [InlineData(typeof(AnimatioScript), 280)]
    [InlineData(typeof(AnimatioScript22), 230)]
    public void SwingsAboutZBetweenCounts(System.Type script, int turn)
    {
        // With a turn of 280, after 280 frames z reads 360 - 0.3 * 279 = 276.3. Another 267 frames
        // bring the count back to 12 (356.4), and the next frame reaches 13 (356.1).
        var arm = Make("arm");
        arm.AddComponent(script);
        Engine.Frames(turn);
        Assert.Equal(360 - 0.3 * (turn - 1), arm.transform.rotation.eulerAngles.z, 1);
        Engine.Frames(turn - 13);
        Assert.Equal(360 - 0.3 * 12, arm.transform.rotation.eulerAngles.z, 1);
        Engine.Frames(1);
        Assert.Equal(360 - 0.3 * 13, arm.transform.rotation.eulerAngles.z, 1);
    }
}
