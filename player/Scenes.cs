/*
 * The scenes, in build order, built in code in place of Unity's scene files: each holds just the
 * objects its scripts look up or keep in fields. Art is blank placeholders: materials, sprites and
 * clips that have a name and nothing else.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static partial class Scenes
{
    /// <summary>
    /// The order of Add fixes the build indices: Main_Menu 0, Settings 1, Bus_Selection 2,
    /// Level_Selection 3, Objective 4, and Scene1 to Scene20 as 5 to 24. Loads by index depend on
    /// this order.
    /// </summary>
    public static void Register()
    {
        BuildSettings.Add("Main_Menu", MainMenu);
        BuildSettings.Add("Settings", Settings);
        BuildSettings.Add("Bus_Selection", Garage);
        BuildSettings.Add("Level_Selection", LevelList);
        BuildSettings.Add("Objective", Objective);
        for (int n = 1; n <= 20; n++)
        {
            // The copy gives each lambda its own number. The for variable is one variable for the
            // whole loop, so capturing n would make every scene build as level 21.
            int level = n;
            BuildSettings.Add("Scene" + n, () => Level(level));
        }
    }

    /// <summary>An object at that place under its parent, or at the root.</summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
    {
        // The parent is set before localPosition so the position is relative to the parent.
        // SetActive comes last, after the object is placed.
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns the component; callers reach its object through .gameObject.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>Objects named name1 … nameN under the parent.</summary>
    static GameObject[] Objs(string name, int n, GameObject parent, bool active = true) =>
        Enumerable.Range(1, n).Select(i => Obj(name + i, parent, active: active)).ToArray();

    /// <summary>Placeholder materials named name0 … name(N-1), as the scripts index them.</summary>
    static Material[] Mats(string name, int n) => Enumerable.Range(0, n).Select(i => new Material { name = name + i }).ToArray();

    /// <summary>
    /// Type.GetField finds only public fields by exact name. A wrong or missing name returns null
    /// and SetValue then throws, as does a value of the wrong type.
    /// </summary>
    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>The objects under root whose names start with name.</summary>
    static GameObject[] Named(GameObject root, string name) =>
        root.GetComponentsInChildren<Transform>().Where(t => t.name.StartsWith(name)).Select(t => t.gameObject).ToArray();

    /// <summary>
    /// Like Named but keeps only objects with a MeshRenderer, so Shell objects, which have none,
    /// are never returned.
    /// </summary>
    static MeshRenderer[] Renderers(GameObject bus, string name) =>
        bus.GetComponentsInChildren<MeshRenderer>().Where(r => r.name.StartsWith(name)).ToArray();

    /// <summary>The UI root; its AudioSource is the click sound the scripts find through transform.root.</summary>
    static GameObject Canvas()
    {
        var canvas = Obj("Canvas");
        canvas.AddComponent<AudioSource>();
        return canvas;
    }

    /// <summary>
    /// Bus number i (0 to 3) with its painted parts, in paint and tyre 0: paints renderers named
    /// Paint, four wheels, and for the second bus its five alternative bodies.
    /// </summary>
    static GameObject Bus(int i, GameObject parent, int paints)
    {
        var bus = Obj("Bus" + (i + 1), parent);
        // Every Paint part gets its own new material named Bus{n}Paint0. The same applies to tyres
        // with Bus{n}Tyre0.
        foreach (var part in Objs("Paint", paints, bus)) part.AddComponent<MeshRenderer>().material = Mats("Bus" + (i + 1) + "Paint", 1)[0];
        int w = 0;
        foreach (var x in new[] { -1f, 1f })
            foreach (var z in new[] { -3f, 3f })
                Obj("Wheel" + ++w, bus, x, 0.5f, z).AddComponent<MeshRenderer>().material = Mats("Bus" + (i + 1) + "Tyre", 1)[0];
        if (i == 1) Objs("Shell", 5, bus);
        return bus;
    }

    static void MainMenu()
    {
        // The menu uses a Canvas without the click AudioSource from Canvas(); its script object
        // carries its own AudioSource.
        var menu = Add<MainMenuScript>("MainMenu", Obj("Canvas"));
        menu.gameObject.AddComponent<AudioSource>();
        menu.MenuBG = Add<Image>("MenuBG", menu.gameObject);
        menu.ExitBG = Obj("ExitBG", menu.gameObject);
    }

    static void Settings()
    {
        var canvas = Canvas();
        var back = Add<MainMenuScript>("Back", canvas);
        back.gameObject.AddComponent<AudioSource>();
        back.ExitBG = Obj("ExitBG", back.gameObject);
        Add<ControlSelecter>("Controls", canvas).gameObject.AddComponent<AudioSource>();
        var language = Add<SelectLanguage>("Language", canvas);
        // Index 0 is English and 1 is Chinese. The title strings and flag sprites below use the
        // same order.
        language.languageButtons = new[] { Add<Button>("English", language.gameObject), Add<Button>("Chinese", language.gameObject) };
        var title = Add<Text>("Title", canvas);
        title.fontSize = 30;
        title.gameObject.AddComponent<changeLanguageText>().textInLanguage = new[] { "SETTINGS", "设置" };
        var flag = Add<Image>("Flag", canvas);
        flag.gameObject.AddComponent<changeLanguageSprite>().ImageSprites = new[] { new Sprite { name = "EnglishFlag" }, new Sprite { name = "ChineseFlag" } };
    }

    static void Garage()
    {
        var canvas = Canvas();
        var purchase = Obj("PurchaseSound", canvas).AddComponent<AudioSource>();
        // The garage buses stand at the root with 3, 4, 5 and 5 paint parts.
        var buses = Enumerable.Range(0, 4).Select(i => Bus(i, null, i == 0 ? 3 : i == 1 ? 4 : 5)).ToArray();
        foreach (var bus in buses) bus.AddComponent<rotateBus>();

        var select = Add<VehicleSelectionScript>("Garage", canvas);
        select.vehicles = buses;
        select.lockedDialouge = Objs("LockedDialog", 3, canvas);
        select.vehicleStatus = Add<Text>("Status", canvas);
        select.lockpanel = Obj("LockPanel", canvas);
        select.paintLockedPanel = Obj("PaintsLocked", canvas);
        select.tyresLockedPanel = Obj("TyresLocked", canvas);
        select.next = Obj("Next", canvas);

        var buy = Add<unlockingVehicle>("BuyBus", canvas);
        buy.pounds = Add<Text>("Coins", buy.gameObject);
        buy.amount = Add<Text>("Price", select.lockpanel);
        buy.panel = select.lockpanel;
        buy.Purchase = purchase;

        var dress = Add<chagetexture>("Customize", canvas);
        dress.panels = Objs("Panel", 5, dress.gameObject);
        // This is the Canvas() AudioSource, the same click source other scripts reach through
        // transform.root.
        dress.click = canvas.GetComponent<AudioSource>();
        dress.purchase = purchase;
        dress.paintsLockedPanel = select.paintLockedPanel;
        dress.tyresLockedPanel = select.tyresLockedPanel;
        dress.bus2body = Named(buses[1], "Shell");
        for (int i = 0; i < 4; i++)
        {
            // These field names differ in case from the level's body changer: bus{n}Mesh,
            // bus{n}wheels and bus{n}wheelsMaterial.
            Set(dress, $"bus{i + 1}Mesh", Renderers(buses[i], "Paint"));
            Set(dress, $"bus{i + 1}Materials", Mats($"Bus{i + 1}Paint", 5));
            Set(dress, $"bus{i + 1}wheels", Renderers(buses[i], "Wheel"));
            Set(dress, $"bus{i + 1}wheelsMaterial", Mats($"Bus{i + 1}Tyre", 5));
        }

        var paints = Add<unlockPaint>("Paints", canvas);
        paints.purchase = purchase;
        Shop(paints, "paint");
        var tyres = Add<unlockTyres>("Tyres", canvas);
        tyres.Purchase = purchase;
        Shop(tyres, "tyre");

        var store = Add<StoreScript>("Store", canvas);
        store.gameObject.AddComponent<AudioSource>();
        store.purchase = purchase;
        store.amount = Add<Text>("Coins", store.gameObject);
        store.storePanel = Obj("StorePanel", store.gameObject);
    }

    /// <summary>The paint or tyre shop: a price, a confirm panel, and four lock overlays per bus.</summary>
    static void Shop(MonoBehaviour shop, string locks)
    {
        // Reflection is used because both shop types are passed as MonoBehaviour. Each must have
        // public fields amount, PaintLockedPanel, panels and locks1 to locks4, such as paint1 or
        // tyre4.
        Set(shop, "amount", Add<Text>("Price", shop.gameObject));
        Set(shop, "PaintLockedPanel", Obj("Confirm", shop.gameObject));
        var panels = Objs("ForBus", 4, shop.gameObject);
        Set(shop, "panels", panels);
        // Each ForBus panel gets Lock1 to Lock4.
        for (int i = 0; i < 4; i++) Set(shop, locks + (i + 1), Objs("Lock", 4, panels[i]));
    }

    static void LevelList()
    {
        var canvas = Canvas();
        var levels = Add<LevelSelectionScript>("Levels", canvas);
        levels.LockBG = Obj("LockBG", canvas);
        var pages = Add<RotateLevels>("Stages", canvas);
        pages.Stages = Objs("Stage", 4, pages.gameObject);
        pages.leftarrow = Obj("LeftArrow", canvas);
        pages.rightarrow = Obj("RightArrow", canvas);
        var stars = Add<StarsGained>("Stars", canvas);
        levels.lockPanel = new GameObject[20];
        for (int i = 0; i < 20; i++)
        {
            // Five levels per page: i / 5 puts Level13 (i = 12) on Stages[2], which is Stage3.
            var level = Obj("Level" + (i + 1), pages.Stages[i / 5]);
            levels.lockPanel[i] = Obj("Lock", level);
            // Fills stars1 to stars20, each with Star1 to Star3 under its level.
            Set(stars, "stars" + (i + 1), Objs("Star", 3, level));
        }
    }

    static void Objective()
    {
        var objective = Add<ObjectiveScript>("Objective", Obj("Canvas"));
        objective.gameObject.AddComponent<AudioSource>();
        objective.levell = Add<Text>("Level", objective.gameObject);
        objective.ObjectiveText = Add<Text>("Text", objective.gameObject);
        objective.loadingBG = Add<Image>("Loading", objective.gameObject);
        // The clip has only a name, which Describe prints as "audio ok" when played as a one-shot.
        objective.okSound = new AudioClip { name = "ok" };
    }
}
