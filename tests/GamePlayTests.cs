/*
 * Drives the GamePlay scene through the Play helpers. Each test writes PlayerPrefs lines and loads
 * the scene, then sends "wait seconds" or "Object Method" commands and asserts on scene objects,
 * saved prefs, printed output and Time.timeScale. The vehicle and follow camera appear only after
 * the intro of about 7 seconds, so tests that touch Truck1 first wait 7.1 seconds. Prefs set
 * before loading choose the level, the vehicle, night or day, and level or free mode.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

public class GamePlayTests
{
    [Fact]
    public void LevelStartsFromThePrefsAndTheCameraFollowsTheVehicleAfterTheIntro()
    {
        // A FreeMode other than 1 is level mode; a nonzero Mode is night.
        Scene("GamePlay", "Mode=2", "FreeMode=2", "SelectedTask=1", "SelectedBus=1", "coins=50");
        Do("wait 0.02");
        var game = Game;
        // Mode=2 is nonzero, so the scene must use the night skybox and the spotlight rather than
        // the sun light.
        Assert.Equal("Night", RenderSettings.skybox.name);
        Assert.True(game.Spot.activeSelf && !game.SunLight.activeSelf);
        // The FindAll predicate keeps the TLevels entries whose object converts to true, and only
        // Level1 may be left for SelectedTask=1.
        Assert.Equal(new[] { "Level1" }, Array.ConvertAll(Array.FindAll(game.TLevels, l => l), l => l.name));
        Assert.Equal("Collect the objects and park in the marked bay.", game.ObjectiveText.text);
        // For SelectedTask=1 the on-screen heading reads "Level 2", while ObjectiveText carries
        // the longer sentence.
        Assert.Equal("Level 2: Collect the objects", Text("Objective"));
        Assert.True(game.ObjectTarget.activeSelf && !game.PhotoTarget.activeSelf && !game.CheckPointTarget.activeSelf);
        // No vehicle has been spawned yet this early, so the first RickShaws slot is still empty.
        Assert.True(game.RickShaws[0] == null);
        Assert.Equal("50", Text("Money"));
        // During the intro, Intro1 exists while the vehicle and the camera rig stay inactive.
        Assert.True(GameObject.Find("Intro1") && !game.SelectedRickShaw.activeSelf && !game.cameraSelection.activeSelf);

        Do("wait 7");
        // By 7 seconds the intro object is gone and the SelectedBus=1 vehicle, Truck1, is active.
        Assert.True(GameObject.Find("Intro1") == null && GameObject.Find("Truck1"));
        var truck = game.SelectedRickShaw.transform;
        // The spawn point gives x = 100 and a yaw of 45 degrees, checked to 3 decimal places.
        Assert.Equal(100f, truck.position.x, 3);
        Assert.Equal(45f, truck.eulerAngles.y, 3);
        // Five more seconds let SmoothFollow settle behind the truck before its offset is
        // measured.
        Do("wait 5");
        var camera = game.cameraSelection.transform;
        Assert.Same(truck, camera.GetComponent<SmoothFollow>().target);
        var behind = truck.position - camera.position;
        // Only the x and z of the gap are kept, so this is the horizontal follow distance of 10,
        // checked to 1 decimal place, while height is checked on its own.
        Assert.Equal(10f, new Vector3(behind.x, 0, behind.z).magnitude, 1);
        Assert.Equal(5f, camera.position.y, 1);
        // The camera's yaw matches the truck's 45 degrees to whole degrees, so it looks along the
        // truck's heading.
        Assert.Equal(45f, camera.eulerAngles.y, 0);
    }

    [Theory]
    [InlineData(true, "GreenRoad", "GreenMap", "SnowMap")]
    [InlineData(false, "SnowRoad", "SnowMap", "GreenMap")]
    public void EnvironmentTakesTheMenusChoice(bool green, string road, string shown, string hidden)
    {
        Scene("GamePlay");
        // Scene() clears this static flag, so it is set after loading and before the first wait.
        // The assertions rely on the scene reading it during that first frame.
        EnviormentSetting.isGreenEnviorment = green;
        Do("wait 0.02");
        Assert.Equal(road, Get<Renderer>("Road").material.name);
        Assert.NotNull(GameObject.Find(shown));
        Assert.Null(GameObject.Find(hidden));
        // The Snow object exists exactly when the snow environment is chosen.
        Assert.Equal(!green, GameObject.Find("Snow") != null);
    }

    [Fact]
    public void FirstTimeHelpAppearsAfterTenSecondsUntilTheCameraButtonHidesItForGood()
    {
        Scene("GamePlay");
        Do("wait 9.9");
        // At 9.9 seconds the help is not shown yet. At 10.1 seconds the CameraSwitch press below
        // finds it showing.
        Assert.Null(GameObject.Find("FirstTimeHelp"));
        Do("wait 0.2", "GamePlay CameraSwitch");
        // CameraSwitch stores 11 under firsttimeHelp and hides the help.
        Assert.Equal(11, PlayerPrefs.GetInt("firsttimeHelp"));
        Assert.False(Game.help.activeSelf);
        // Engine.Load reloads without rewriting PlayerPrefs.txt, so the stored 11 carries over and
        // the help stays hidden past 10 seconds.
        Engine.Load("GamePlay");
        Do("wait 11");
        Assert.False(Game.help.activeSelf);
    }

    [Fact]
    public void ControlSwitchesSwapControlSetsSteeringWheelControlAndIcons()
    {
        Scene("GamePlay", "SelectedBus=1");
        Do("wait 7.1", "GamePlay ControllSwitch");
        var game = Game;
        // Each press swaps the active control set and shows the icon of the set not in use.
        Assert.True(game.Steering.activeSelf && !game.Arrow.activeSelf && game.ArrowIcon.activeSelf && !game.SteeringIcon.activeSelf);
        Do("GamePlay ControllSwitch");
        Assert.True(!game.Steering.activeSelf && game.Arrow.activeSelf && !game.ArrowIcon.activeSelf && game.SteeringIcon.activeSelf);

        var car = Get<RCCCarControllerV2>("Truck1");
        var swich = Get<TruckControlSwich>("Truck1");
        // Forcing wheel control on gives a known starting point for the two toggles.
        car.steeringWheelControl = true;
        Do("Truck1 changeController");
        // Each changeController call flips the flag, saves it as 0 or 1 under Steering, and names
        // the button sprite after the other mode.
        Assert.Equal((false, 0, "SteeringWheel"), (car.steeringWheelControl, PlayerPrefs.GetInt("Steering"), swich.switchBTN.sprite.name));
        Do("Truck1 changeController");
        Assert.Equal((true, 1, "Arrows"), (car.steeringWheelControl, PlayerPrefs.GetInt("Steering"), swich.switchBTN.sprite.name));
    }

    [Fact]
    public void GearAndRaceButtonsReachTheVehicleAndTheDashboardFollowsIt()
    {
        Scene("GamePlay", "SelectedBus=1");
        Do("wait 7.1");
        var car = Get<RCCCarControllerV2>("Truck1");
        // The needle's z is set to 30 by hand, and after a frame its local z must still read 30.
        car.RPMNeedle.transform.eulerAngles = new Vector3(0, 0, 30);
        Do("GamePlay TgleGear", "GamePlay RacePressed", "wait 0.02");
        // One TgleGear press shows reverse ("R") and a second returns to "1". RacePressed and
        // RaceUnPressed set gasInput to 1 and back to 0.
        Assert.Equal("R", Get<TextMesh>("Gear").text);
        Assert.Equal(1f, car.gasInput);
        Assert.Equal(30f, GameObject.Find("RPMNeedle").transform.localEulerAngles.z, 3);
        Do("GamePlay TgleGear", "GamePlay RaceUnPressed", "wait 0.02");
        Assert.Equal("1", Get<TextMesh>("Gear").text);
        Assert.Equal(0f, car.gasInput);
    }

    [Fact]
    public void EachLostCargoPieceCountsDownAndTheLastEndsTheGame()
    {
        Scene("GamePlay", "SelectedBus=1", "SelectedTask=1");
        Do("wait 7.1");
        // SelectedTask=1 with vehicle 1 loads three pieces of cargo as Bags, with Crates absent.
        Assert.Equal("3 / 3", Text("Target"));
        Assert.NotNull(GameObject.Find("Bags"));
        Assert.Null(GameObject.Find("Crates"));
        // Each ResetTarget takes one piece off the counter. Two presses give 1 / 3 with the game
        // still running.
        Do("GamePlay ResetTarget", "GamePlay ResetTarget");
        Assert.Equal("1 / 3", Text("Target"));
        Assert.False(Game.GameOverController.activeSelf);
        Do("GamePlay ResetTarget");
        Assert.Equal("0 / 3", Text("Target"));
        // Losing the last piece opens game over, asks for the failure ad and all but stops time.
        Assert.True(Game.GameOverController.activeSelf);
        Assert.Contains("Ad asked for: game failed", Output);
        Assert.True(Time.timeScale < 0.001f);
    }

    [Fact]
    public void LevelPlaysFromItsIntroToItsCompletionScreen()
    {
        Scene("GamePlay", "SelectedTask=2", "SelectedBus=1", "coins=100", "lockFrom=2", "Star2=3");
        // After the intro, one piece is lost and the level is completed, and 1 second lets the
        // completion screen fill in.
        Do("wait 8", "GamePlay ResetTarget", "GamePlay JeepGameCompleted", "wait 1");
        var game = Game;
        Assert.True(game.GameCompleteController.activeSelf);
        // The coin balance becomes 500 from 100 while this level's earnings show 150, also saved
        // under BusTotalCoins.
        Assert.Equal("500", Text("Money"));
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
        Assert.Equal("150", Text("EarnedCoins"));
        Assert.Equal(150, PlayerPrefs.GetInt("BusTotalCoins"));
        // Star2 keeps 3, and lockFrom moves from 2 to 3 after task 2 is completed.
        Assert.Equal(3, PlayerPrefs.GetInt("Star2"));
        Assert.Equal(3, PlayerPrefs.GetInt("lockFrom"));
        Assert.NotNull(GameObject.Find("Star2"));
        Assert.Null(GameObject.Find("Star3"));
        Assert.Contains("Ad asked for: game complete", Output);
        // The completion screen sets timeScale to exactly 0.01, unlike the failure panels, which
        // go below 0.001.
        Assert.Equal(0.01f, Time.timeScale);
    }

    [Theory]
    [InlineData(1, 0, 3, 200)]
    [InlineData(1, 3, 1, 100)]
    [InlineData(0, 0, 3, 300)]
    public void StarsAndRewardComeFromTheShareOfCargoKept(int bus, int lost, int stars, int reward)
    {
        Scene("GamePlay", "SelectedTask=4", "SelectedBus=" + bus, "lockFrom=6", "Star4=1");
        Do("wait 7.1");
        for (int i = 0; i < lost; i++) Do("GamePlay ResetTarget");
        Do("GamePlay JeepGameCompleted", "wait 1");
        Assert.Equal(reward, PlayerPrefs.GetInt("BusTotalCoins"));
        Assert.Equal(stars, PlayerPrefs.GetInt("Star4"));
        // lockFrom starts at 6, past task 4, and stays 6.
        Assert.Equal(6, PlayerPrefs.GetInt("lockFrom"));
        // The number of star objects shown on the completion screen equals the stars saved.
        Assert.Equal(stars, Array.FindAll(new[] { "Star1", "Star2", "Star3" }, star => GameObject.Find(star)).Length);
    }

    [Theory]
    [InlineData(1, "ObjectTimer", 40)]
    [InlineData(3, "CheckPointTimer", 60)]
    public void LevelTimersCountLTimeDownAndEndInTimesUp(int level, string timer, int seconds)
    {
        Scene("GamePlay", "SelectedTask=" + level);
        // After 2.1 seconds the timer shows its full time: 40 for level 1's objects, 60 for level
        // 3's checkpoints.
        Do("wait 2.1");
        Assert.Equal(seconds.ToString(), Text(timer));
        // One second short of the full time, the level has not yet failed.
        Do("wait " + (seconds - 1));
        Assert.False(Game.TimesUpController.activeSelf);
        // After 1.1 seconds more, the timer reads 0, the times-up panel is open and the failure ad
        // is asked for.
        Do("wait 1.1");
        Assert.Equal("0", Text(timer));
        Assert.True(Game.TimesUpController.activeSelf);
        Assert.Contains("Ad asked for: game failed", Output);
    }

    [Fact]
    public void OutOfFuelShowsItsPanelAndTheFailureAd()
    {
        Scene("GamePlay");
        // OutOfFuel needs no vehicle, so 0.02 seconds after loading is enough.
        Do("wait 0.02", "GamePlay OutOfFuel");
        Assert.True(Game.OutOfFuelController.activeSelf);
        Assert.Contains("Ad asked for: game failed", Output);
        Assert.True(Time.timeScale < 0.001f);
    }

    [Fact]
    public void ResumeGivesTheSteeringControlBackOnlyWhenPauseRemovedIt()
    {
        // Steering=1 is saved, so the pause and resume pair below starts from wheel control.
        Scene("GamePlay", "SelectedBus=1", "Steering=1");
        Do("wait 7.1");
        var car = Get<RCCCarControllerV2>("Truck1");
        car.steeringWheelControl = true;
        Do("GamePlay PausedClick");
        Assert.True(Game.PausedController.activeSelf && !car.steeringWheelControl);
        // Pausing turns wheel control off and sets timeScale to 0.0001. Resuming restores both.
        Assert.Equal(0.0001f, Time.timeScale);
        Do("GamePlay ResumedClick");
        Assert.True(!Game.PausedController.activeSelf && car.steeringWheelControl);
        Assert.Equal(1f, Time.timeScale);

        // After changeController turns wheel control off, pausing has nothing to remove, so
        // resuming leaves it off.
        Do("Truck1 changeController", "GamePlay PausedClick", "GamePlay ResumedClick");
        Assert.False(car.steeringWheelControl);
    }

    [Fact]
    public void RestartNextAndHomeLoadTheirScenes()
    {
        Scene("GamePlay", "SelectedTask=7");
        Do("wait 0.02", "GamePlay PausedClick");
        var first = Game;
        Do("GamePlay RestartClick");
        // RestartClick reloads GamePlay, so a new TruckGamePlay instance is found and time runs at
        // 1 again.
        Assert.NotSame(first, Game);
        Assert.Equal(1f, Time.timeScale);
        Do("wait 0.02", "GamePlay NextClick");
        // NextClick leaves SelectedTask at 7 but moves 2 to 3.
        Assert.Equal(7, PlayerPrefs.GetInt("SelectedTask"));
        PlayerPrefs.SetInt("SelectedTask", 2);
        Do("GamePlay RestartClick", "wait 0.02", "GamePlay NextClick");
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedTask"));
        Do("wait 0.02", "GamePlay HomeClick");
        // HomeClick loads MainMenu and asks for the back-to-menu ad.
        Assert.NotNull(GameObject.Find("MainMenu"));
        Assert.Contains("Ad asked for: back to main menu", Output);
    }

    [Fact]
    public void HelpAndCloseShowAndHideTheLevelHelp()
    {
        Scene("GamePlay");
        Do("wait 0.02", "GamePlay HelpBtn");
        Assert.Equal("Deliver the cargo and park in the marked bay.", Text("HelpText"));
        Do("GamePlay CloseButton");
        Assert.Null(GameObject.Find("LevelHelp"));
    }

    [Fact]
    public void PhotoPlaysThePhotoSound()
    {
        Scene("GamePlay");
        Do("wait 0.02", "GamePlay TuKhichMeriPhoto");
        Assert.True(Get<SoundController>("GameSounds").photoAudioSource.isPlaying);
    }

    [Fact]
    public void WheelMeshTurnsWithRpmAndSteeringWheelWithSteerInput()
    {
        Scene("GamePlay", "SelectedBus=1");
        Do("wait 7.1");
        Get<WheelCollider>("WheelCollider").rpm = 120;
        Get<RCCCarControllerV2>("Truck1").steerInput = 1;
        Do("wait 0.02");
        var mesh = GameObject.Find("WheelMesh").transform;
        // 120 rpm is 2 turns a second, or 720 degrees a second, so one 0.02-second frame turns the
        // mesh 14.4 degrees about x.
        Assert.Equal(14.4f, mesh.localEulerAngles.x, 3);
        // The wheel mesh is placed 0.3 below the truck's origin.
        Assert.Equal(-0.3f, mesh.position.y - GameObject.Find("Truck1").transform.position.y, 3);
        // Full lock at rest is 32 × 10 degrees, eased in by deltaTime each frame.
        Assert.Equal(320f * 0.02f, GameObject.Find("SteeringWheel").transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void AnimationFlagsStayOneHotCargoIsDeliveredAndLuggageHides()
    {
        Scene("GamePlay");
        Do("wait 0.02", "Passenger WalkToSit", "Passenger BoardToWalk");
        var animator = Get<Animator>("Passenger");
        // Each pair of calls must leave only the later animation flag set.
        Assert.Equal(new[] { false, true }, new[] { animator.GetBool("Sit"), animator.GetBool("BoWalk") });
        Do("DropPassenger WalkToDrop", "DropPassenger DropToWalk");
        animator = Get<Animator>("DropPassenger");
        Assert.Equal(new[] { false, true }, new[] { animator.GetBool("Drop"), animator.GetBool("DTOW") });
        Do("Cargo DeliverCargo");
        Assert.True(Get<Animator>("Cargo").GetBool("Cargo"));
        Do("Luggage Deactive");
        Assert.Null(GameObject.Find("Luggage"));
    }

    [Fact]
    public void DeselectingTheVehicleKeepsItStopped()
    {
        Scene("GamePlay", "SelectedBus=1");
        // After the intro the vehicle is deselected, and then its velocity is forced nonzero
        // twice.
        Do("wait 7.1", "GamePlay DisSelectingVehicle");
        var body = Get<Rigidbody>("Truck1");
        for (int i = 0; i < 2; i++)
        {
            body.velocity = new Vector3(5, 0, 0);
            Do("wait 0.1");
            // Each 0.1-second wait must bring the speed back to zero, so the stop holds beyond a
            // single frame.
            Assert.Equal(0f, body.velocity.magnitude);
        }
    }
}
