// The level list and the objective screen.
using Xunit;

/// <summary>
/// Each fact opens the level list with the default Bus1, which needs no purchase, and may seed
/// MaxLevel, star or language prefs.
/// </summary>
public class LevelListTests
{
    /// <summary>
    /// Select on the first, unlocked bus goes straight from the garage to the level list.
    /// </summary>
    const string List = "click MainMenuScript Play\nclick VehicleSelectionScript Select\n";

    [Fact]
    public void TheSavedMaxLevelUnlocksThatManyLevels()
    {
        // With no saved prefs only level 1 is open, and the player writes MaxLevel=1 back.
        var first = new Game(List + "show Stage1\n");
        Assert.DoesNotContain("Level1/Lock", first.After("show Stage1"));
        Assert.Contains("Level2/Lock", first.After("show Stage1"));
        Assert.Equal(1, first.Prefs["MaxLevel"]);

        // MaxLevel=3 opens levels 1 to 3 and leaves level 4 locked.
        var third = new Game(List + "show Stage1\n", "MaxLevel=3");
        Assert.DoesNotContain("Level3/Lock", third.After("show Stage1"));
        Assert.Contains("Level4/Lock", third.After("show Stage1"));
    }

    [Fact]
    public void AnUnlockedLevelOpensItsObjectiveALockedOneTheLockDialog()
    {
        // Level 5 is past the default MaxLevel of 1, so it raises the lock background, which ok
        // closes. The two back buttons, and Escape followed by a short wait, both lead from the
        // objective and list back to the garage.
        var game = new Game(List + "click LevelSelectionScript SelectLevel 5\nshow LockBG\nclick LevelSelectionScript ok\nshow LockBG\n" +
            "click LevelSelectionScript SelectLevel 1\nshow Level\nclick ObjectiveScript back\nclick LevelSelectionScript back\nshow Garage\n" +
            "click VehicleSelectionScript Select\nkey Escape\nwait 0.1\nshow Garage\n");
        Assert.Contains("Canvas/LockBG", game.After("show LockBG"));
        Assert.Equal("no active object LockBG\n", game.After("show LockBG", 1));
        Assert.Contains("scene Objective", game.After("show Level"));
        Assert.Contains("scene Bus_Selection", game.After("show Garage"));
        Assert.Contains("scene Bus_Selection", game.After("show Garage", 1));
    }

    [Fact]
    public void TheArrowsPageTheStagesAndHideAtEachEnd()
    {
        // The pages seen fit a move of n stages per press: 1 + 1 = 2, 2 + 2 = 4, 4 - 3 = 1. The
        // left arrow hides on Stage1 and the right arrow on Stage4.
        var game = new Game(List + "show Canvas\nclick RotateLevels Onrightpressed 1\nshow Canvas\nclick RotateLevels Onrightpressed 2\nshow Canvas\n" +
            "click RotateLevels onLeftPressed 3\nshow Canvas\n");
        string Shown(int n) => game.After("show Canvas", n);
        // The trailing space matches the stage's own line rather than a longer name or a child
        // path.
        Assert.Contains("Stages/Stage1 ", Shown(0));
        Assert.DoesNotContain("LeftArrow", Shown(0));
        Assert.Contains("RightArrow", Shown(0));
        Assert.Contains("Stages/Stage2 ", Shown(1));
        Assert.Contains("LeftArrow", Shown(1));
        Assert.Contains("Stages/Stage4 ", Shown(2));
        Assert.DoesNotContain("RightArrow", Shown(2));
        Assert.Contains("Stages/Stage1 ", Shown(3));
        Assert.DoesNotContain("Stage2", Shown(3));
    }

    [Fact]
    public void EachLevelShowsItsSavedStars()
    {
        // Stars2=1 shows one star only, level 3 has no saved stars and shows none, and Stars20 is
        // still saved as 0.
        var game = new Game(List + "show Level1\nshow Level2\nshow Level3\n", "Stars1=3 Stars2=1");
        Assert.Contains("Level1/Star3", game.After("show Level1"));
        Assert.Contains("Level2/Star1", game.After("show Level2"));
        Assert.DoesNotContain("Level2/Star2", game.After("show Level2"));
        Assert.DoesNotContain("Star", game.After("show Level3"));
        Assert.Equal(0, game.Prefs["Stars20"]);
    }

    [Fact]
    public void TheObjectiveShowsTheLevelInTheChosenLanguageAndOkLoadsIt()
    {
        // SelectLevel 2 needs MaxLevel=2; ok then loads Scene2, the level's number carried into
        // the scene name.
        var game = new Game(List + "click LevelSelectionScript SelectLevel 2\nshow Objective\nclick ObjectiveScript ok\nshow Clock\n", "MaxLevel=2");
        var shown = game.After("show Objective");
        Assert.Contains("Canvas/Objective/Level (0, 0, 0) text \"LEVEL  #  2\"", shown);
        Assert.Contains("text \"PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.\"", shown);
        Assert.Contains("scene Scene2", game.After("show Clock"));

        // Chinese chosen in settings also sets the objective text, and Escape from the objective
        // returns to the garage.
        var chinese = new Game("click MainMenuScript Settings\nclick SelectLanguage selectChinese\nclick MainMenuScript GoBack2MainMenu\n" +
            List + "click LevelSelectionScript SelectLevel 1\nshow Text\nkey Escape\nwait 0.1\nshow Garage\n");
        Assert.Contains("text \"从巴士车站接到儿童并送到校车车站\"", chinese.After("show Text"));
        Assert.Contains("scene Bus_Selection", chinese.After("show Garage"));
    }
}
