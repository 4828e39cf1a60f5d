// The main menu and the settings screen.
using Xunit;

/// <summary>
/// Each fact starts on the main menu, with no prefs unless a second argument seeds them.
/// </summary>
public class MenuTests
{
    [Fact]
    public void StartShowsTheBannerAndStartAdAndSeedsRatedUs()
    {
        // The banner line comes first and the start interstitial second, before any command
        // output, and RatedUs is saved as 0 from the start.
        var game = new Game("prefs\n");
        Assert.StartsWith("ad: banner banner at TopLeft\nad: interstitial interstitial-start\n", game.Output);
        Assert.Equal(0, game.Prefs["RatedUs"]);
    }

    [Fact]
    public void PlayOpensTheGarageAndSettingsTheSettings()
    {
        // Each run has a single show, so searching all of Output for the scene line is enough.
        Assert.Contains("scene Bus_Selection", new Game("click MainMenuScript Play\nshow Status\n").Output);
        Assert.Contains("scene Settings", new Game("click MainMenuScript Settings\nshow Title\n").Output);
    }

    [Fact]
    public void EscapeOpensTheExitDialogNoClosesItYesQuits()
    {
        // Yes ends the player, so the final show yields an empty string.
        var game = new Game("key Escape\nshow ExitBG\nclick MainMenuScript No\nshow ExitBG\nclick MainMenuScript Yes\nshow\n");
        Assert.Contains("ad: interstitial interstitial-exit", game.After("key Escape"));
        Assert.Contains("Canvas/MainMenu/ExitBG", game.After("show ExitBG"));
        Assert.Equal("no active object ExitBG\n", game.After("show ExitBG", 1));
        Assert.Equal("", game.After("show\n"));
    }

    [Fact]
    public void MoreAppsAndFeedBackOpenTheStorePages()
    {
        // MoreApps opens the developer page and FeedBack the app's own details page.
        var game = new Game("click MainMenuScript MoreApps\nclick MainMenuScript FeedBack\n");
        Assert.Contains("open https://play.google.com/store/apps/dev?id=", game.After("click MainMenuScript MoreApps"));
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.coachbus", game.After("click MainMenuScript FeedBack"));
    }

    [Fact]
    public void ACommandThatNamesNothingOnScreenSaysWhyAndChangesNothing()
    {
        // Each bad command prints why and nothing else; After matches by prefix, so the bare click
        // ObjectiveScript finds the ok click. The exact final scene shows the menu untouched, with
        // no exit dialog.
        var game = new Game("click ObjectiveScript ok\nclick MainMenuScript Fly\nclick MainMenuScript Play 3\nkey Space\nshow ExitBG\nshow\n");
        Assert.Equal("no active ObjectiveScript on screen\n", game.After("click ObjectiveScript"));
        Assert.Equal("MainMenuScript has no button Fly\n", game.After("click MainMenuScript Fly"));
        Assert.Equal("MainMenuScript has no button Play taking a number\n", game.After("click MainMenuScript Play"));
        Assert.Equal("no key Space\n", game.After("key Space"));
        Assert.Equal("scene Main_Menu\nCanvas (0, 0, 0)\nCanvas/MainMenu (0, 0, 0)\nCanvas/MainMenu/MenuBG (0, 0, 0) fill 1\n", game.After("show\n"));
    }

    [Fact]
    public void TheControlChoiceIsSavedWithAClick()
    {
        // Before any click the settings screen saves control=0; Keycontrolls switches to 1 and
        // plays audio on Controls, and Steering goes back to 0, each written at once.
        var game = new Game("click MainMenuScript Settings\nprefs\nclick ControlSelecter Keycontrolls\nshow Controls\nprefs\nclick ControlSelecter Steering\nprefs\n");
        Assert.Contains("control=0", game.After("prefs"));
        Assert.Contains("Canvas/Controls (0, 0, 0) audio", game.After("show Controls"));
        Assert.Contains("control=1", game.After("prefs", 1));
        Assert.Contains("control=0", game.After("prefs", 2));
    }

    [Fact]
    public void ChoosingALanguageSwitchesButtonsTextsAndSpritesAndIsReadBackAtTheNextStart()
    {
        // The Chinese choice swaps the shown language button, the title text and its size from 30
        // to 25, and the flag sprite; English swaps them back.
        var game = new Game("click MainMenuScript Settings\nclick SelectLanguage selectChinese\nshow Canvas\nclick SelectLanguage selectEnglish\nshow Canvas\n");
        var chinese = game.After("show Canvas");
        Assert.Contains("Canvas/Language/Chinese", chinese);
        Assert.DoesNotContain("Canvas/Language/English", chinese);
        Assert.Contains("Canvas/Title (0, 0, 0) text \"设置\" size 25", chinese);
        Assert.Contains("Canvas/Flag (0, 0, 0) fill 1 sprite ChineseFlag", chinese);
        var english = game.After("show Canvas", 1);
        Assert.Contains("Canvas/Language/English", english);
        Assert.Contains("text \"SETTINGS\" size 30", english);
        Assert.Contains("sprite EnglishFlag", english);

        // Language=1 saved before start opens settings already in Chinese.
        var restarted = new Game("click MainMenuScript Settings\nshow Language\n", "Language=1");
        Assert.Contains("Canvas/Language/Chinese", restarted.After("show Language"));
        Assert.DoesNotContain("English", restarted.After("show Language"));
    }

    [Fact]
    public void GoBack2MainMenuReturnsToTheMenu()
    {
        var game = new Game("click MainMenuScript Settings\nclick MainMenuScript GoBack2MainMenu\nshow MainMenu\n");
        Assert.Contains("scene Main_Menu", game.After("show MainMenu"));
    }
}
