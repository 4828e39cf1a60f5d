// The garage: choosing, buying and dressing a bus.
using Xunit;

/// <summary>
/// Each fact builds one or more fresh Game runs, so garage state never carries from one to the
/// next; the second Game argument seeds saved prefs such as cash and bought buses.
/// </summary>
public class GarageTests
{
    /// <summary>
    /// One click from the main menu opens the bus selection scene, and every fact here starts with
    /// it.
    /// </summary>
    const string Garage = "click MainMenuScript Play\n";

    [Fact]
    public void BrowsingShowsOneBusAtATimeWrapsAndSaysWhetherItIsLocked()
    {
        // Bus1 is shown first; stepping back from it wraps to the last bus, Bus4, which is locked,
        // and stepping forward from Bus4 wraps back to Bus1.
        var game = new Game(Garage + "show Bus1\nclick VehicleSelectionScript ShowPrevVehicle\nshow Canvas\nshow Bus1\nshow Bus4\n" +
            "click VehicleSelectionScript ShowNextVehicle\nshow Canvas\nshow Bus1\n");
        Assert.Contains("Bus1 (0, 0, 0) turned (0, 0.5, 0)", game.After("show Bus1"));
        var locked = game.After("show Canvas");
        Assert.Contains("Canvas/Status (0, 0, 0) text \"LOCKED\"", locked);
        Assert.Contains("Canvas/LockPanel", locked);
        Assert.DoesNotContain("Canvas/Next", locked);
        // This second show Bus1 comes after the wrap to Bus4, so Bus1 must be hidden, only one bus
        // being active at a time.
        Assert.Equal("no active object Bus1\n", game.After("show Bus1", 1));
        Assert.Contains("Bus4 (0, 0, 0)", game.After("show Bus4"));
        // This second canvas is back on Bus1, which is unlocked with no saved prefs, so the lock
        // panel goes and Next returns.
        var unlocked = game.After("show Canvas", 1);
        Assert.Contains("text \"UNLOCKED\"", unlocked);
        Assert.DoesNotContain("Canvas/LockPanel", unlocked);
        Assert.Contains("Canvas/Next", unlocked);
        Assert.Contains("Bus1 (0, 0, 0)", game.After("show Bus1", 2));

        // The language picked in settings carries into the garage: one Next gives the locked Bus2,
        // and three more wrap through Bus3 and Bus4 back to the unlocked Bus1, so four buses in
        // all.
        var chinese = new Game("click MainMenuScript Settings\nclick SelectLanguage selectChinese\nclick MainMenuScript GoBack2MainMenu\n" +
            Garage + "click VehicleSelectionScript ShowNextVehicle\nshow Status\nclick VehicleSelectionScript ShowNextVehicle\n" +
            "click VehicleSelectionScript ShowNextVehicle\nclick VehicleSelectionScript ShowNextVehicle\nshow Status\nshow Bus1\n");
        Assert.Contains("text \"游戏锁定\"", chinese.After("show Status"));
        Assert.Contains("text \"解锁\"", chinese.After("show Status", 1));
        Assert.Contains("Bus1 (0, 0, 0)", chinese.After("show Bus1"));
    }

    [Fact]
    public void SelectOpensTheLevelListForAnUnlockedBusElseItsLockedDialog()
    {
        // Next shows the locked Bus2, so Select raises its dialog instead of loading the level
        // list. After leaving and re-entering, one step back must reach the unlocked Bus1, which
        // holds only if the garage reopens on Bus2; reopening on Bus1 would wrap to the locked
        // Bus4.
        var game = new Game(Garage + "click VehicleSelectionScript ShowNextVehicle\nclick VehicleSelectionScript Select\nshow LockedDialog1\n" +
            "click VehicleSelectionScript ok\nshow LockedDialog1\nclick VehicleSelectionScript back\nshow MainMenu\n" +
            "click MainMenuScript Play\nclick VehicleSelectionScript ShowPrevVehicle\nclick VehicleSelectionScript Select\nshow Levels\n");
        Assert.Contains("Canvas/LockedDialog1", game.After("show LockedDialog1"));
        Assert.Equal("no active object LockedDialog1\n", game.After("show LockedDialog1", 1));
        Assert.Contains("scene Main_Menu", game.After("show MainMenu"));
        Assert.Contains("scene Level_Selection", game.After("show Levels"));
    }

    [Fact]
    public void ABusIsBoughtWithEnoughCoinsAndRefusedWithout()
    {
        // With cash=5000 the 3000 price of Bus2 is met, so the purchase leaves 5000 - 3000 = 2000
        // saved and bus2 set to 1, and Select then opens the level list.
        var game = new Game(Garage + "click VehicleSelectionScript ShowNextVehicle\nshow Canvas\nclick unlockingVehicle UnlockVehicle\n" +
            "show PurchaseSound\nshow LockPanel\nclick VehicleSelectionScript Select\nshow Levels\n", "cash=5000");
        Assert.Contains("Canvas/LockPanel/Price (0, 0, 0) text \"3000\"", game.After("show Canvas"));
        Assert.Contains("Canvas/BuyBus/Coins (0, 0, 0) text \"5000\"", game.After("show Canvas"));
        Assert.Contains("audio", game.After("show PurchaseSound"));
        Assert.Equal("no active object LockPanel\n", game.After("show LockPanel"));
        Assert.Contains("scene Level_Selection", game.After("show Levels"));
        Assert.Equal(2000, game.Prefs["cash"]);
        Assert.Equal(1, game.Prefs["bus2"]);

        // 2999 is one coin short of the 3000 price: the canvas plays its own sound, the lock panel
        // stays, cash is unchanged and bus2 is still saved, as 0, which the dictionary read needs
        // or it would throw.
        var poor = new Game(Garage + "click VehicleSelectionScript ShowNextVehicle\nclick unlockingVehicle UnlockVehicle\nshow Canvas\n", "cash=2999");
        Assert.Contains("Canvas (0, 0, 0) audio", poor.After("show Canvas"));
        Assert.Contains("Canvas/LockPanel", poor.After("show Canvas"));
        Assert.Equal(2999, poor.Prefs["cash"]);
        Assert.Equal(0, poor.Prefs["bus2"]);
    }

    [Fact]
    public void PaintsAndTyresArePreviewedOnTheShownBus()
    {
        // Paint and tyre indices pick materials named after the bus, and index 7 leaves the bus
        // still showing Bus1Paint2. ButtonEnabler 1 and 2 open different customize panels, and the
        // exact matches check that no other panel is left active. After Next, paint 4 lands on
        // Bus2, which shows Shell5 rather than Shell1.
        var game = new Game(Garage + "click chagetexture setBusMaterial 2\nclick chagetexture setBusTyreMaterial 3\nshow Bus1\n" +
            "click chagetexture setBusMaterial 7\nshow Bus1\nclick chagetexture ButtonEnabler 1\nshow Customize\nclick chagetexture ButtonEnabler 2\nshow Customize\n" +
            "click VehicleSelectionScript ShowNextVehicle\nclick chagetexture setBusMaterial 4\nshow Bus2\n");
        var bus1 = game.After("show Bus1");
        Assert.Contains("Bus1/Paint3 (0, 0, 0) material Bus1Paint2", bus1);
        Assert.Contains("material Bus1Tyre3", bus1);
        Assert.Contains("material Bus1Paint2", game.After("show Bus1", 1));
        Assert.Equal("scene Bus_Selection\nCanvas/Customize (0, 0, 0)\nCanvas/Customize/Panel2 (0, 0, 0)\nCanvas/Customize/Panel5 (0, 0, 0)\n", game.After("show Customize"));
        Assert.Equal("scene Bus_Selection\nCanvas/Customize (0, 0, 0)\nCanvas/Customize/Panel3 (0, 0, 0)\n", game.After("show Customize", 1));
        var bus2 = game.After("show Bus2");
        Assert.Contains("Bus2/Shell5", bus2);
        Assert.DoesNotContain("Bus2/Shell1", bus2);
        Assert.Contains("Bus2/Paint4 (0, 0, 0) material Bus2Paint4", bus2);
    }

    [Fact]
    public void PaintsAndTyresAreBoughtWithEnoughCoinsAndTheirLocksRedrawn()
    {
        // With cash=1000 the paint at 500 is bought, leaving 500, which is short of the tyres at
        // 550, so their Confirm stays up and cash ends at 500. Buying paint 1 clears Lock3 of
        // ForBus1 while Lock2 stays.
        var game = new Game(Garage + "click unlockPaint unlockpaint 1\nshow Paints\nclick unlockPaint BuyPaint\nshow Paints\nshow Store\n" +
            "click unlockTyres unlocktyres 0\nshow Tyres\nclick unlockTyres BuyTyres\nshow Tyres\n", "cash=1000");
        Assert.Contains("Canvas/Paints/Price (0, 0, 0) text \"500\"", game.After("show Paints"));
        Assert.Contains("Canvas/Paints/Confirm", game.After("show Paints"));
        var bought = game.After("show Paints", 1);
        Assert.DoesNotContain("Confirm", bought);
        Assert.DoesNotContain("ForBus1/Lock3", bought);
        Assert.Contains("ForBus1/Lock2", bought);
        Assert.Contains("Canvas/Store/Coins (0, 0, 0) text \"500\"", game.After("show Store"));
        Assert.Contains("Canvas/Tyres/Price (0, 0, 0) text \"550\"", game.After("show Tyres"));
        Assert.Contains("Canvas/Tyres/Confirm", game.After("show Tyres", 1));
        // The saved bus11 reads 100 after the paint purchase and bus111 stays 0 after the refused
        // tyres.
        Assert.Equal(100, game.Prefs["bus11"]);
        Assert.Equal(0, game.Prefs["bus111"]);
        Assert.Equal(500, game.Prefs["cash"]);
    }

    [Fact]
    public void TheStoreOpensClosesAndPlaysThePurchaseSound()
    {
        // Only the panel, the coin label and the sounds are checked; the coin label must echo the
        // seeded cash=42.
        var game = new Game(Garage + "click StoreScript OpenStore\nshow Store\nclick StoreScript buyBag\nshow PurchaseSound\nclick StoreScript CancleStore\nshow Store\n", "cash=42");
        Assert.Contains("Canvas/Store (0, 0, 0) audio", game.After("show Store"));
        Assert.Contains("Canvas/Store/StorePanel", game.After("show Store"));
        Assert.Contains("Canvas/Store/Coins (0, 0, 0) text \"42\"", game.After("show Store"));
        Assert.Contains("audio", game.After("show PurchaseSound"));
        Assert.DoesNotContain("StorePanel", game.After("show Store", 1));
    }
}
