// Traffic, pedestrians, minimap taps and the camera bob.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// Counts only top-level car clones: a line such as "Car(Clone) (-8, 0, 2.33) ..." matches,
    /// while a child line like "Car(Clone)/Wheel (...)" does not, because there "(Clone)" is
    /// followed by a slash rather than " (".
    /// </summary>
    static int Cars(string shown) => shown.Split('\n').Count(l => l.StartsWith("Car") && l.Contains("(Clone) ("));

    [Fact]
    public void TrafficSpawnsFollowsItsPathAndWaitsBehindTheBus()
    {
        // The script has four "show" commands, so the checks below read snapshots 0 to 3 in that
        // order.
        var game = new Game(Game.ToLevel(1) + "wait 1\nshow\ndrive -8 20\nwait 9\nshow\nwait 1\nshow\ndrive 0 20\nwait 2\nshow\n");
        var first = game.After("show\n");
        Assert.Equal(3, Cars(first));
        Assert.Contains("(-8, 0, -19.83) kinematic moving", first);
        // After the drive to (-8, 20) and nine more seconds, a car at z 2.33 reports "stopped"
        // while the count stays at three.
        var blocked = game.After("show\n", 1);
        Assert.Equal(3, Cars(blocked));
        Assert.Contains("(-8, 0, 2.33) kinematic stopped", blocked);
        // Single demands exactly one such wheel line; finding the identical text a second later
        // shows that wheel has not moved.
        var wheel = blocked.Split('\n').Single(l => l.Contains("/Wheel (-9, 0.4, 0.93) turned"));
        Assert.Contains(wheel, game.After("show\n", 2));
        // Once the drive to (0, 20) ends, that wheel line is gone, nothing is stopped and more
        // cars exist.
        var cleared = game.After("show\n", 3);
        Assert.DoesNotContain("/Wheel (-9, 0.4, 0.93)", cleared);
        Assert.DoesNotContain("stopped", cleared);
        Assert.True(Cars(cleared) > 3);

        // After a restart and the objective press, the count is back to three, as in the first
        // snapshot.
        var again = new Game(Game.ToLevel(1) + "wait 20\nclick SceneInputManager Restart\nwait 5\nclick gamePlayObjective OnPress\nwait 1\nshow\n");
        Assert.Equal(3, Cars(again.After("show\n")));
    }

    [Fact]
    public void TheWandererKeepsWalkingAndTheRagdollGoesLimp()
    {
        var game = new Game(Game.ToLevel(1) + "show Wanderer\nwait 60\nshow Wanderer\nwait 60\nshow Wanderer\nshow Pedestrian\n" +
            "click RagDollKinematics KinematicsFalse\nshow Pedestrian\n");
        // Three snapshots taken 60 seconds apart must all differ.
        var places = Enumerable.Range(0, 3).Select(i => game.After("show Wanderer", i)).ToList();
        Assert.Equal(3, places.Distinct().Count());
        Assert.Contains("Pedestrian/Spine (-3, 0, 30) kinematic", game.After("show Pedestrian"));
        Assert.DoesNotContain("kinematic", game.After("show Pedestrian", 1));
    }

    [Fact]
    public void ATapOnAColliderMakesAMinimapItemAndHShowsTheHitEffect()
    {
        // The second tap is expected to add nothing, so exactly one item remains.
        var game = new Game(Game.ToLevel(1) + "fire 0 40\nfire 1000 1000\nkey H\nshow MiniMap\nwait 1\nshow MiniMap\n");
        var shown = game.After("show MiniMap");
        Assert.Single(shown.Split('\n'), l => l.StartsWith("Canvas/MiniMap/Item"));
        Assert.Contains("Canvas/MiniMap/Item (0, 5, 40)", shown);
        Assert.Contains("Canvas/MiniMap/HitEffect", shown);
        Assert.DoesNotContain("HitEffect", game.After("show MiniMap", 1));
    }

    /// <summary>
    /// StartCoroutine needs a MonoBehaviour, so this empty class only hosts the coroutine.
    /// </summary>
    class Bobber : MonoBehaviour { }

    [Fact]
    public void TheBobRisesToItsAmountAndEndsAtExactlyZero()
    {
        var bobber = new GameObject("Bobber").AddComponent<Bobber>();
        var bob = new bl_LerpControlledBob { BobDuration = 0.5f, BobAmount = 0.2f };
        bobber.StartCoroutine(bob.DoBobCycle());
        var offsets = new List<float>();
        for (int i = 0; i < 40; i++)
        {
            Engine.Frame();
            offsets.Add(bob.Offset());
        }
        Assert.InRange(offsets.Max(), 0.18f, 0.2f);
        Assert.True(offsets.IndexOf(offsets.Max()) is > 10 and < 20);
        Assert.Equal(0f, offsets.Last());

        // With zero duration, the offset is read before any frame runs.
        var still = new bl_LerpControlledBob { BobDuration = 0, BobAmount = 0.2f };
        bobber.StartCoroutine(still.DoBobCycle());
        Assert.Equal(0f, still.Offset());
    }
}
