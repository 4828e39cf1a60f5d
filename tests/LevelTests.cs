// A driving level: start, controls, clock, failing, pause, rate prompt, rear camera and horn.
using Xunit;

/// <summary>
/// Most facts enter the level through Game.ToLevel, which closes the objective dialog after a
/// five-second wait, so the clock is already running when their own commands start.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// drive takes an x and z target, as the body seen at (-3, 1.5, 30) after drive -3 30 shows;
    /// going out to (3, 25) and back to (3, 10) counts as one obstacle hit, so each repeat adds a
    /// hit.
    /// </summary>
    const string HitObstacle = "drive 3 25\nwait 2\ndrive 3 10\nwait 2\n";

    [Fact]
    public void ALevelStartsWithTheChosenBusControlsAndObjectiveThenTheClockRuns()
    {
        // bus2=1 owns Bus2 so it can be selected, and control=1 gives buttons instead of the
        // steering wheel. The clock holds at 2:60 while the objective dialog is up, about 4.1 s
        // in, and starts only after OnPress: 2.1 s later it reads 2:58.
        var game = new Game("click MainMenuScript Play\nclick VehicleSelectionScript ShowNextVehicle\nclick chagetexture setBusMaterial 2\n" +
            "click chagetexture setBusTyreMaterial 3\nclick VehicleSelectionScript Select\nclick LevelSelectionScript SelectLevel 1\n" +
            "click ObjectiveScript ok\nshow\nwait 2\nshow ThreeStarTime\nwait 2.1\nshow Dialog\nwait 3\nshow Clock\n" +
            "click gamePlayObjective OnPress\nwait 2.1\nshow Canvas\n", "bus2=1 control=1");
        // Pressing ok on the objective hides the banner ad.
        Assert.Contains("ad: banner hidden", game.After("click ObjectiveScript ok"));
        // The newline keeps this to the bare show, which lists the whole scene, rather than a show
        // with a name.
        var start = game.After("show\n");
        Assert.Contains("Buses/Bus2 (0, 0, 0)", start);
        Assert.DoesNotContain("Buses/Bus1 ", start);
        Assert.Contains("Buses/Bus2/Shell3", start);
        Assert.DoesNotContain("Buses/Bus2/Shell1", start);
        Assert.Contains("Buses/Bus2/Paint1 (0, 0, 0) material Bus2Paint2", start);
        Assert.Contains("Buses/Bus2/Wheel4 (1, 0.5, 3) material Bus2Tyre3", start);
        Assert.Contains("Canvas/VehicleControls/LeftButton", start);
        Assert.DoesNotContain("SteeringWheel", start);
        Assert.Contains("Canvas/Objective/Panel1", start);
        Assert.Contains("Canvas/HUD/Clock (0, 0, 0) text \"2: 60\"", start);
        Assert.Contains("text \"90 sec\"", game.After("show ThreeStarTime"));
        Assert.Contains("Canvas/Objective/Dialog", game.After("show Dialog"));
        Assert.Contains("text \"2:60\"", game.After("show Clock"));
        var playing = game.After("show Canvas");
        Assert.Contains("text \"2:58\"", playing);
        Assert.DoesNotContain("Dialog", playing);
        Assert.DoesNotContain("Panel1", playing);

        // Without a saved control choice the level uses the steering wheel.
        Assert.Contains("Canvas/VehicleControls/SteeringWheel", new Game(Game.ToLevel(1) + "show VehicleControls\n").After("show VehicleControls"));
    }

    [Fact]
    public void DriveMovesTheChosenBus()
    {
        var game = new Game(Game.ToLevel(1) + "drive 0 20\nwait 1\nshow Bus1\n");
        // One second after aiming at z=20 the bus has covered 10.33, so drive moves it over time
        // rather than placing it.
        Assert.Contains("Buses/Bus1 (0, 0, 10.33)", game.After("show Bus1"));
    }

    [Fact]
    public void HittingThePedestrianFailsTheLevelAtOnce()
    {
        // The pedestrian at (-3, 30) fails the level within the wait; level 1 shows no rate
        // prompt, and the end-of-play ad is printed during the four-second wait.
        var game = new Game(Game.ToLevel(1) + "drive -3 30\nwait 4\nshow\n");
        var failed = game.After("show\n");
        Assert.Contains("Canvas/LevelFailed", failed);
        Assert.Contains("Buses/Bus1/Body (-3, 1.5, 30) audio hit", failed);
        Assert.DoesNotContain("VehicleControls", failed);
        Assert.DoesNotContain("MiniMap", failed);
        Assert.DoesNotContain("RateUs", failed);
        Assert.Contains("ad: interstitial interstitial-gameplay-end", game.After("wait 4"));
    }

    [Fact]
    public void EachObstacleHitDrainsAFifthAndTheFifthFails()
    {
        // Each hit takes 0.2 of the health: one hit leaves 0.8, four leave 1 - 4 × 0.2 = 0.2 with
        // the level still on, and the fifth fails it.
        var game = new Game(Game.ToLevel(1) + HitObstacle + "show Health\n" + HitObstacle + HitObstacle + HitObstacle + "show Canvas\n" + HitObstacle + "show Canvas\n");
        Assert.Contains("fill 0.8", game.After("show Health"));
        Assert.Contains("Canvas/HUD/Health (0, 0, 0) fill 0.2", game.After("show Canvas"));
        Assert.DoesNotContain("LevelFailed", game.After("show Canvas"));
        Assert.Contains("Canvas/LevelFailed", game.After("show Canvas", 1));
    }

    [Fact]
    public void RunningOutOfTimeFailsTheLevel()
    {
        // 180 s after the objective closes the clock still reads 0 minutes and some seconds, and
        // the level fails only within the next 5 s.
        var game = new Game(Game.ToLevel(1) + "wait 180\nshow Canvas\nwait 5\nshow Canvas\n");
        Assert.Contains("Canvas/HUD/Clock (0, 0, 0) text \"0:", game.After("show Canvas"));
        Assert.DoesNotContain("LevelFailed", game.After("show Canvas"));
        Assert.Contains("Canvas/LevelFailed", game.After("show Canvas", 1));
    }

    [Fact]
    public void TheRatePromptComesFromLevelThreeUntilRatedOrDeclined()
    {
        // Level 3 shows the prompt by 3.9 s after the pedestrian hit. While it is up Wanderer
        // stays where it was for a second; RateUS opens the store page, closes the prompt, lets
        // Wanderer move again and saves RatedUs=1.
        var rated = new Game(Game.ToLevel(3) + "drive -3 30\nwait 3.9\nshow RateUs\nshow Wanderer\nwait 1\nshow Wanderer\n" +
            "click SceneInputManager RateUS\nshow RateUs\nwait 1\nshow Wanderer\n", "MaxLevel=3");
        Assert.Contains("Canvas/RateUs", rated.After("show RateUs"));
        Assert.Equal(rated.After("show Wanderer"), rated.After("show Wanderer", 1));
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.schoolbus", rated.After("click SceneInputManager RateUS"));
        Assert.Equal("no active object RateUs\n", rated.After("show RateUs", 1));
        Assert.NotEqual(rated.After("show Wanderer", 1), rated.After("show Wanderer", 2));
        Assert.Equal(1, rated.Prefs["RatedUs"]);

        // Declining also saves RatedUs=1, which the last run shows is enough to stop the prompt.
        var declined = new Game(Game.ToLevel(3) + "drive -3 30\nwait 4\nclick SceneInputManager NoThanks\nshow RateUs\n", "MaxLevel=3");
        Assert.Equal("no active object RateUs\n", declined.After("show RateUs"));
        Assert.Equal(1, declined.Prefs["RatedUs"]);

        // Five obstacle hits fail the level without the pedestrian; RemindMeLater only closes the
        // prompt and keeps RatedUs at 0, so after Restart the next failure shows it again.
        var later = new Game(Game.ToLevel(3) + HitObstacle + HitObstacle + HitObstacle + HitObstacle + HitObstacle +
            "click SceneInputManager RemindMeLater\nwait 3\nshow RateUs\nclick SceneInputManager Restart\nwait 5\nclick gamePlayObjective OnPress\n" +
            "drive -3 30\nwait 4\nshow RateUs\n", "MaxLevel=3");
        Assert.Equal("no active object RateUs\n", later.After("show RateUs"));
        Assert.Contains("Canvas/RateUs", later.After("show RateUs", 1));
        Assert.Equal(0, later.Prefs["RatedUs"]);

        // A saved RatedUs=1 is read at start, so the failure shows no prompt.
        var readBack = new Game(Game.ToLevel(3) + "drive -3 30\nwait 4\nshow RateUs\n", "MaxLevel=3 RatedUs=1");
        Assert.Equal("no active object RateUs\n", readBack.After("show RateUs"));
    }

    [Fact]
    public void PauseFreezesTheGameAndMutesItUntilResume()
    {
        // The first Escape comes while the objective dialog is still open and prints nothing.
        // After OnPress, Escape pauses: the pause ad is printed, music and the engine fall silent
        // and the clock stays at 2:59 for two more seconds. Resume brings both sounds back, the
        // Pause button opens the same menu, and once the level has failed Escape opens no pause
        // menu.
        var game = new Game("click MainMenuScript Play\nclick VehicleSelectionScript Select\nclick LevelSelectionScript SelectLevel 1\n" +
            "click ObjectiveScript ok\nwait 4.5\nkey Escape\nclick gamePlayObjective OnPress\nwait 1\nkey Escape\nshow\nwait 2\nshow Clock\n" +
            "click SceneInputManager Resume\nshow\nclick SceneInputManager Pause\nshow PauseMenu\nclick SceneInputManager Resume\n" +
            "drive -3 30\nwait 4\nkey Escape\nshow PauseMenu\n");
        Assert.Equal("", game.After("key Escape"));
        var paused = game.After("show\n");
        Assert.Contains("ad: interstitial interstitial-pause", game.After("key Escape", 1));
        Assert.Contains("Canvas/PauseMenu", paused);
        Assert.Contains("Music (0, 0, 0)\n", paused);
        Assert.DoesNotContain("EngineSound", paused);
        Assert.Contains("text \"2:59\"", paused);
        Assert.Contains("text \"2:59\"", game.After("show Clock"));
        var resumed = game.After("show\n", 1);
        Assert.DoesNotContain("PauseMenu", resumed);
        Assert.Contains("Music (0, 0, 0) audio", resumed);
        Assert.Contains("Buses/Bus1/EngineSound (0, 0, 0) audio", resumed);
        Assert.Contains("Canvas/PauseMenu", game.After("show PauseMenu"));
        Assert.Equal("no active object PauseMenu\n", game.After("show PauseMenu", 1));
    }

    [Fact]
    public void RestartReloadsTheLevelAndMainMenuOpensTheGarage()
    {
        // Restart reloads Scene2 and puts Bus1 back at the origin after it had driven off;
        // MainMenu from a level opens the garage scene, not the main menu.
        var game = new Game(Game.ToLevel(2) + "drive 0 20\nwait 1\nclick SceneInputManager Restart\nshow Bus1\nclick SceneInputManager MainMenu\nshow Garage\n", "MaxLevel=2");
        Assert.Contains("scene Scene2\nBuses/Bus1 (0, 0, 0)", game.After("show Bus1"));
        Assert.Contains("scene Bus_Selection", game.After("show Garage"));
    }

    [Fact]
    public void TheRearCameraAndBackLightsFollowTheButtons()
    {
        // Turns the back light on, records the rear camera, then turns it off, so each try leaves
        // the bus as it was.
        const string Try = "click activateSelectedBus ShowBackLight\nshow RearCamera\nclick activateSelectedBus HideBackLight\n";
        // The five dashboard shows fall, in order, while parked at the pickup, after boarding,
        // while parked at the drop stop, after the drop-off, and after a Restart chosen from the
        // pause menu while parked at the pickup.
        var game = new Game(Game.ToLevel(1) + "click activateSelectedBus ShowBackLight\nshow Bus1\nclick activateSelectedBus HideBackLight\nshow Bus1\n" +
            "drive 0 40\nwait 7.5\nshow Dashboard\n" + Try + "wait 3.5\nshow Dashboard\n" + Try + "drive 0 200\nwait 20\nshow Dashboard\n" + Try + "wait 3\nshow Dashboard\n" + Try +
            "click SceneInputManager Restart\nwait 5\nclick gamePlayObjective OnPress\ndrive 0 40\nwait 7.5\nkey Escape\nclick SceneInputManager Restart\nwait 5\nshow Dashboard\n" + Try);
        // ShowBackLight turns on both the rear camera and BackLight2 while driving, and
        // HideBackLight clears both.
        Assert.Contains("Buses/Bus1/RearCamera", game.After("show Bus1"));
        Assert.Contains("Buses/Bus1/BackLight2", game.After("show Bus1"));
        Assert.DoesNotContain("RearCamera", game.After("show Bus1", 1));
        Assert.DoesNotContain("BackLight", game.After("show Bus1", 1));
        // While a stop's parking camera is on, the dashboard is hidden and the rear camera stays off.
        for (int stop = 0; stop < 2; stop++)
        {
            Assert.Equal("no active object Dashboard\n", game.After("show Dashboard", 2 * stop));
            Assert.Equal("no active object RearCamera\n", game.After("show RearCamera", 2 * stop));
            Assert.Contains("Canvas/Dashboard", game.After("show Dashboard", 2 * stop + 1));
            Assert.Contains("Buses/Bus1/RearCamera", game.After("show RearCamera", 2 * stop + 1));
        }
        // A level restarted while the pickup's parking camera is on starts with the dashboard shown.
        Assert.Contains("Canvas/Dashboard", game.After("show Dashboard", 4));
        Assert.Contains("Buses/Bus1/RearCamera", game.After("show RearCamera", 4));
    }

    [Fact]
    public void TheHornIsSilentAtStartAndPlaysWhilePressed()
    {
        // EndsWith checks that the Horn line, last in the output, carries audio only while the
        // button is held.
        var game = new Game(Game.ToLevel(1) + "show Horn\nclick playHornSound playHorn\nshow Horn\nclick playHornSound stopHorn\nshow Horn\n");
        Assert.EndsWith("Horn (0, 0, 0)\n", game.After("show Horn"));
        Assert.EndsWith("Horn (0, 0, 0) audio\n", game.After("show Horn", 1));
        Assert.EndsWith("Horn (0, 0, 0)\n", game.After("show Horn", 2));
    }
}
