// The passenger route: pickup, checkpoints, drop-off and the completed level.
using Xunit;

/// <summary>
/// Timings are seconds after a drive command, and each show snapshots the part of the route under
/// test.
/// </summary>
public class RouteTests
{
    /// <summary>
    /// Driving to z=40 stops the bus at the pickup bay, and 11 s covers parking, boarding and the
    /// doors closing.
    /// </summary>
    const string PickUp = "drive 0 40\nwait 11\n";
    /// <summary>
    /// 22.2 s after aiming at the drop stop covers the drop-off and the save of the results.
    /// </summary>
    const string Deliver = "drive 0 200\nwait 22.2\n";

    [Fact]
    public void ParkingAtTheStopBoardsTheChildren()
    {
        // Snapshots at 4.5, 7.5 and 11.5 s: first parked with the bar filling, controls blocked
        // and the bus kinematic; then the parking camera with the front door open and children
        // walking; then children gone, rear door closing, controls back, the pickup off the mini
        // map and the drop stop shown.
        var game = new Game(Game.ToLevel(1) + "drive 0 40\nwait 4.5\nshow\nwait 3\nshow\nwait 4\nshow\n");
        var parking = game.After("show\n");
        Assert.Contains("Canvas/PickUpProgress (0, 0, 0) fill 1 playing Fill", parking);
        Assert.Contains("Canvas/ControlBlock", parking);
        Assert.Contains("Buses/Bus1 (0, 0, 39.33) kinematic", parking);
        Assert.Contains("Buses/Bus1/BackLight1", parking);
        var boarding = game.After("show\n", 1);
        Assert.DoesNotContain("PickUpProgress", boarding);
        Assert.Contains("VehicleManager/ParkingCamera1", boarding);
        Assert.Contains("Buses/Bus1/FrontDoor (0, 0, 39.33) playing Door_open", boarding);
        Assert.Contains("PickUpStop/Kid1", boarding);
        Assert.Contains("playing Move_Walk225", boarding);
        Assert.DoesNotContain("VehicleControls", boarding);
        var done = game.After("show\n", 2);
        Assert.DoesNotContain("PickUpStop/Kid1", done);
        Assert.DoesNotContain("PickUpStop/Kid3", done);
        Assert.DoesNotContain("PickUpStop/Kid4", done);
        Assert.Contains("Buses/Bus1/RearDoor (0, 0, 39.33) playing close_door", done);
        Assert.DoesNotContain("ParkingCamera", done);
        Assert.DoesNotContain("ControlBlock", done);
        Assert.Contains("Canvas/VehicleControls", done);
        // The line ending right after the position shows kinematic has been cleared.
        Assert.Contains("Buses/Bus1 (0, 0, 39.33)\n", done);
        Assert.DoesNotContain("MiniMap/PickUpStop", done);
        Assert.Contains("DropStop (0, 0, 200)", done);
    }

    [Fact]
    public void StoppingShortOfTheBayLeavesTheBarHidden()
    {
        // Stopping at z=38 is outside the bay, so no bar after 5 s; moving on to 40 starts it
        // within half a second.
        var game = new Game(Game.ToLevel(1) + "drive 0 38\nwait 5\nshow PickUpProgress\ndrive 0 40\nwait 0.5\nshow PickUpProgress\n");
        Assert.Equal("no active object PickUpProgress\n", game.After("show PickUpProgress"));
        Assert.Contains("playing Fill", game.After("show PickUpProgress", 1));
    }

    [Fact]
    public void FromLevelFourTheCheckpointsLeadToTheDropStop()
    {
        // Level 4 adds checkpoints: none before pickup, then only CheckPoint1 at z=80 with the
        // drop stop hidden, then CheckPoint2 at z=120 after z=100, and after z=170 none is left
        // and the drop stop appears. EndsWith shows each checkpoint is the last line listed.
        var game = new Game(Game.ToLevel(4) + "show Route\n" + PickUp + "show Route\nshow DropStop\ndrive 0 100\nwait 6\nshow Route\n" +
            "drive 0 170\nwait 7\nshow Route\nshow DropStop\n", "MaxLevel=4");
        Assert.Equal("scene Scene4\nRoute (0, 0, 0)\n", game.After("show Route"));
        Assert.EndsWith("Route/CheckPoint1 (0, 2, 80)\n", game.After("show Route", 1));
        Assert.Equal("no active object DropStop\n", game.After("show DropStop"));
        Assert.EndsWith("Route/CheckPoint2 (0, 2, 120)\n", game.After("show Route", 2));
        Assert.Equal("scene Scene4\nRoute (0, 0, 0)\n", game.After("show Route", 3));
        Assert.Contains("DropStop (0, 0, 200)", game.After("show DropStop", 1));
    }

    [Fact]
    public void DroppingTheChildrenOffCompletesTheLevel()
    {
        // After 16.5 s the drop bar fills and the clock stops; at 19.5 s children walk out of the
        // open rear door under the parking camera; at 21.5 s the camera is off and the door
        // closes. The save comes before the completed panel, about a second apart.
        var game = new Game(Game.ToLevel(1) + PickUp + "drive 0 200\nwait 16.5\nshow DropProgress\nshow Clock\nwait 2\nshow Clock\nwait 1\n" +
            "show\nwait 2\nshow\nprefs\nwait 1.1\nprefs\nshow LevelCompleted\nwait 1.1\nshow LevelCompleted\nwait 2\nshow DropStop\n");
        Assert.Contains("playing Fill", game.After("show DropProgress"));
        Assert.Equal(game.After("show Clock"), game.After("show Clock", 1));
        var dropping = game.After("show\n");
        Assert.Contains("DropStop/Kid3", dropping);
        Assert.Contains("playing Move_Walk225", dropping);
        Assert.Contains("Buses/Bus1/RearDoor (0, 0, 199.33) playing Door_open", dropping);
        Assert.Contains("VehicleManager/ParkingCamera1", dropping);
        var closing = game.After("show\n", 1);
        Assert.DoesNotContain("ParkingCamera1", closing);
        Assert.Contains("RearDoor (0, 0, 199.33) playing close_door", closing);
        Assert.Contains("Stars1=0", game.After("prefs"));
        // With no starting cash the saved 303 is the reward alone; it matches 3 × 50 + 153, the
        // stars and the time shown, the same split the slow run writes as 50 + 43. The exact block
        // also fixes the key order.
        Assert.Contains("cash=303\nMaxLevel=2\nRatedUs=0\nStars1=3\n", game.After("prefs", 1));
        Assert.Equal("no active object LevelCompleted\n", game.After("show LevelCompleted"));
        var completed = game.After("show LevelCompleted", 1);
        Assert.Contains("stars (0, 0, 0) text \"3\"", completed);
        Assert.Contains("time (0, 0, 0) text \"153\"", completed);
        Assert.Contains("finaltotal (0, 0, 0) text \"     =    303\"", completed);
        // wait 2 appears three times here, and its third output holds the end-of-play ad.
        Assert.Contains("ad: interstitial interstitial-gameplay-end", game.After("wait 2", 2));
        Assert.Contains("DropStop/Kid1 (6, 0, 206) playing Idle_Combat_Base", game.After("show DropStop"));
    }

    [Fact]
    public void StarsFollowTheHitsAndTheTimeLeft()
    {
        // Three hits leave 2 stars; waiting 110 s before starting leaves 1 star and 93 coins.
        const string Hit = "drive 3 25\nwait 2\ndrive 0 10\nwait 2\n";
        var hit = new Game(Game.ToLevel(1) + Hit + Hit + Hit + PickUp + Deliver);
        Assert.Equal(2, hit.Prefs["Stars1"]);
        var slow = new Game(Game.ToLevel(1) + "wait 110\n" + PickUp + Deliver);
        Assert.Equal(1, slow.Prefs["Stars1"]);
        Assert.Equal(50 + 43, slow.Prefs["cash"]);
    }

    [Fact]
    public void NextOpensTheNextLevelWhichTheListThenShowsUnlocked()
    {
        // Next after completion opens the objective of level 2; backing out shows the list with
        // the new stars and level 2 open, and the garage coin label shows the 303 earned.
        var game = new Game(Game.ToLevel(1) + PickUp + Deliver + "click SceneInputManager Next\nshow Level\nclick ObjectiveScript back\n" +
            "show Level1\nshow Level2\nclick LevelSelectionScript back\nshow BuyBus\n");
        // The newline keeps this off the show Level1 and show Level2 outputs.
        Assert.Contains("text \"LEVEL  #  2\"", game.After("show Level\n"));
        Assert.Contains("Level1/Star3", game.After("show Level1"));
        Assert.DoesNotContain("Lock", game.After("show Level2"));
        Assert.Contains("Canvas/BuyBus/Coins (0, 0, 0) text \"303\"", game.After("show BuyBus"));
    }
}
