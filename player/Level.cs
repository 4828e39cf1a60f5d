/*
 * The driving levels Scene1 … Scene20, one builder for all. The bus lane is x = 0, driving +z;
 * layers as the scripts read them: 8 traffic, 9 the player's bus, 10 pedestrians, 11 parking
 * boxes, 13 checkpoints. Pickup stop at z = 40, checkpoints at 80, 120 and 160 from level 4 on,
 * drop stop at 200; traffic in lanes x = -8, -12 and -16.
 */
using System.Linq;
using EVP;
using SWS;
using UnityEngine;
using UnityEngine.UI;

static partial class Scenes
{
    /// <summary>
    /// Creates the object at local (x, y, z) under parent, puts it on the given layer and gives it
    /// a BoxCollider of size w × h × d whose centre stays at the object's own position. For
    /// example, the bus Body at y 1.5 with height 3 spans y 0 to 3. It is solid unless trigger is
    /// passed as true.
    /// </summary>
    static GameObject Box(string name, GameObject parent, float x, float y, float z, float w, float h, float d, int layer, bool trigger = false)
    {
        var go = Obj(name, parent, x, y, z);
        go.layer = layer;
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(w, h, d);
        box.isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// Builds the whole driving scene for level n. The number only decides whether checkpoints
    /// exist, so Scene1 to Scene20 differ in nothing else. UI comes first because later steps wire
    /// its objects, such as controls, block and canvas, into the stops.
    /// </summary>
    static void Level(int n)
    {
        var canvas = Obj("Canvas");
        var controls = Obj("VehicleControls", canvas);
        var input = Add<SceneInputManager>("SceneInputManager", canvas);
        input.gameObject.AddComponent<AudioSource>();
        input.vehicleControls = controls;
        input.PauseMenu = Obj("PauseMenu", canvas);
        input.LevelFailedBG = Obj("LevelFailed", canvas);
        input.LevelCompletedBG = Obj("LevelCompleted", canvas);
        input.LetUSKnowBG = Obj("RateUs", canvas);
        input.StarCost = 50;
        // Set finds each field by its exact name through reflection, so these six strings must
        // match the script's field names case for case ("starstotal" but "TimeTotal"). A name the
        // type lacks makes the lookup fail with an exception. All six Texts sit under
        // LevelCompletedBG.
        foreach (var field in new[] { "stars", "starstotal", "time", "TimeTotal", "starcost", "finaltotal" })
            Set(input, field, Add<Text>(field, input.LevelCompletedBG));
        var hud = Obj("HUD", canvas);
        input.showOnCanvasStars = Add<Text>("ThreeStarTime", hud);
        var clock = Add<LevelObjective>("Clock", hud);
        clock.TotalTime = 3;
        clock.timeText = clock.gameObject.AddComponent<Text>();
        var health = Add<healthDisplay>("Health", hud);
        health.MaxHits = 5;
        health.healthImage = health.gameObject.AddComponent<Image>();
        var objective = Add<gamePlayObjective>("Objective", canvas);
        objective.dialogbox = Obj("Dialog", objective.gameObject);
        // Objs numbers from 1, so this gives Panel1 and Panel2.
        objective.panel = Objs("Panel", 2, objective.gameObject);
        var steer = Add<ControlSwitch>("ControlSwitch", canvas);
        steer.steering = Obj("SteeringWheel", controls);
        steer.left = Obj("LeftButton", controls);
        steer.right = Obj("RightButton", controls);
        var horn = Obj("Horn", controls);
        horn.AddComponent<AudioSource>().playOnAwake = true;
        horn.AddComponent<playHornSound>();
        var dashboard = Obj("Dashboard", canvas);
        var block = Obj("ControlBlock", canvas);
        var map = Obj("MiniMap", canvas);
        map.AddComponent<bl_MiniMap>();
        map.AddComponent<bl_MMExampleManager>();
        map.AddComponent<bl_CreateItemExample>();
        input.miniMap = map;
        // Camera.main picks an active, enabled Camera on an object tagged MainCamera. From y =
        // 100, ScreenPointToRay casts straight down from (x, 100, y), so a tap at screen (3, 40)
        // lands on world (3, 40).
        var camera = Obj("MainCamera", null, 0, 100, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        var music = Add<GPAudioController>("Music");
        music.gameObject.AddComponent<AudioSource>().playOnAwake = true;
        var fleet = Obj("Buses");
        // Four buses under Buses with 7, 4, 5 and 5 paint parts. The garage builds the same buses
        // with 3, 4, 5 and 5.
        var buses = Enumerable.Range(0, 4).Select(i => Bus(i, fleet, i == 0 ? 7 : i == 1 ? 4 : 5)).ToArray();
        var selected = fleet.AddComponent<activateSelectedBus>();
        var changer = fleet.AddComponent<VehicalBodyChanger>();
        var doors = fleet.AddComponent<DoorsAnimation>();
        for (int i = 0; i < 4; i++)
        {
            var bus = buses[i];
            bus.AddComponent<Rigidbody>();
            // The Body trigger covers x −1..1, y 0..3 and z −4.5..4.5 around the bus. The wheels,
            // bumpers and roof below are solid boxes on the same layer 9.
            var body = Box("Body", bus, 0, 1.5f, 0, 2, 3, 9, 9, true);
            body.AddComponent<AudioSource>();
            body.AddComponent<VehicleColissionChecker>().hitSound = new AudioClip { name = "hit" };
            // Renderers returns the Wheel1..Wheel4 renderers that Bus made, so each wheel gets a
            // 0.5 × 1 × 1 box at x ±1, z ±3.
            foreach (var wheel in Renderers(bus, "Wheel"))
            {
                wheel.gameObject.layer = 9;
                wheel.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.5f, 1, 1);
            }
            // Each bumper box spans 4.5 to 5.0 from the centre. With the bus centred on a stop,
            // that stays inside the TyreBox's ±5.25, leaving 0.25 at each end.
            Box("FrontBumper", bus, 0, 0.5f, 4.75f, 2, 0.5f, 0.5f, 9);
            Box("RearBumper", bus, 0, 0.5f, -4.75f, 2, 0.5f, 0.5f, 9);
            Box("Roof", bus, 0, 3.2f, 0, 2, 0.4f, 9, 9);
            // This box spans x 1.1..1.5 and z 2.5..3.5. With the bus centred on a stop, it
            // overlaps that stop's DoorBox (x 1.3..2.3, z 0.5..3.5) in x 1.3..1.5 and z 2.5..3.5.
            Box("Door", bus, 1.3f, 1, 3, 0.4f, 2, 1, 11).tag = "cardoor";
            Obj("RearCamera", bus, active: false);
            Obj("EngineSound", bus).AddComponent<AudioSource>().playOnAwake = true;
            Objs("BackLight", 2, bus);
            // The third bus (i == 2) gets both door objects created inactive. Every bus's pair is
            // stored in Bus1doors … Bus4doors.
            var busDoors = new[] { Obj("FrontDoor", bus, active: i != 2), Obj("RearDoor", bus, active: i != 2) };
            foreach (var door in busDoors) door.AddComponent<Animation>();
            Set(doors, $"Bus{i + 1}doors", busDoors);
            // The second bus's paint renderers go to the field bus2meshDoors, and the others to
            // bus1mesh, bus3mesh and bus4mesh. The reflected names must match exactly.
            Set(changer, i == 1 ? "bus2meshDoors" : $"bus{i + 1}mesh", Renderers(bus, "Paint"));
            // These five materials, indexed 0 to 4, are new instances. The renderer already holds
            // a different Material with the same name, Bus{n}Paint0.
            Set(changer, $"bus{i + 1}Materials", Mats($"Bus{i + 1}Paint", 5));
            Set(changer, $"bus{i + 1}Wheels", Renderers(bus, "Wheel"));
            Set(changer, $"bus{i + 1}WheelMaterials", Mats($"Bus{i + 1}Tyre", 5));
        }
        // Gathers objects whose names start with name from all four buses, bus after bus. For
        // example, Parts("BackLight") gives eight objects, two per bus.
        GameObject[] Parts(string name) => buses.SelectMany(b => Named(b, name)).ToArray();
        // Only the second bus has Shell1..Shell5, so this takes those five.
        changer.bus2meshBodys = Named(buses[1], "Shell");
        selected.vehicles = buses;
        selected.backCams = Parts("RearCamera");
        selected.dashBoard = dashboard;
        fleet.AddComponent<backLightOn>().backLights = Parts("BackLight");
        music.vehicleAudios = Parts("EngineSound");

        var manager = Obj("VehicleManager");
        var vehicles = manager.AddComponent<VehicleManager>();
        vehicles.vehicles = buses;
        // Four ParkingCamera objects, created inactive, under the manager.
        vehicles.cams = Objs("ParkingCamera", 4, manager, false);
        manager.AddComponent<VehicleStandardInput>();

        var pickup = Stop("PickUpStop", 40).AddComponent<PickUpPassangers>();
        pickup.gameObject.AddComponent<bl_MiniMapItem>();
        // BoardPoint sits at world (2, 0, 43), beside the door side of the stop at z = 40.
        var board = Obj("BoardPoint", pickup.gameObject, 2, 0, 3);
        // The four kids start at x 4 with local z −1.5, −0.5, 0.5 and 1.5, which is world z 38.5
        // to 41.5. Each walks to BoardPoint.
        pickup.kids = Enumerable.Range(0, 4).Select(k => Kid("Kid" + (k + 1), pickup.gameObject, 4, k - 1.5f, board)).ToArray();
        pickup.ControlDisableLayer = block;
        pickup.vehicleControls = controls;
        pickup.progressBar = ProgressBar("PickUpProgress", canvas);

        var drop = Stop("DropStop", 200).AddComponent<DropPassangers>();
        // DropOff is at world (6, 0, 206). All three drop kids start at the same local (2, 0, 3),
        // that is world (2, 0, 203).
        var away = Obj("DropOff", drop.gameObject, 6, 0, 6);
        drop.kids = Enumerable.Range(0, 3).Select(k => Kid("Kid" + (k + 1), drop.gameObject, 2, 3, away)).ToArray();
        drop.ControlDisableLayer = block;
        drop.vehicleControls = controls;
        drop.progressBar = ProgressBar("DropProgress", canvas);
        pickup.DropPoint = drop.gameObject;

        var route = Add<CheckPointCount>("Route");
        // Levels 1 to 3 get an empty array rather than null, so the loop below simply does
        // nothing. Each checkpoint is a trigger 8 wide (x −4..4), 4 high and 2 deep, so a bus
        // driving at x = 0 crosses it.
        route.checkPoints = n <= 3 ? new GameObject[0]
            : new[] { 80f, 120f, 160f }.Select((z, k) => Box("CheckPoint" + (k + 1), route.gameObject, 0, 2, z, 8, 4, 2, 13, true)).ToArray();
        foreach (var point in route.checkPoints) point.AddComponent<CheckPoint>();

        var traffic = Add<TrafficManager>("Traffic");
        traffic.timeInterval = 5;
        traffic.trafficLimit = 12;
        var lanes = new[] { -8f, -12f, -16f };
        // One spawn point per lane at z = −20, ordered as lanes.
        traffic.CarSpwanPosition = lanes.Select((x, k) => Obj("Spawn" + (k + 1), traffic.gameObject, x, 0, -20)).ToArray();
        traffic.WayPoints = lanes.Select((x, k) =>
        {
            var path = Obj("Path" + (k + 1), traffic.gameObject);
            // Each path is a straight run from z = −20 to z = 600 in its own lane. splineMove
            // starts at waypoint 0 and stops at the last one, so at its default speed of 5 a car
            // needs 124 seconds for the 620 units.
            path.AddComponent<PathManager>().waypoints = new[] { Obj("Start", path, x, 0, -20).transform, Obj("End", path, x, 0, 600).transform };
            return path;
        }).ToArray();
        // Passes the method group Car, so the prefabs are Car1 to Car10.
        traffic.Carz = Enumerable.Range(1, 10).Select(Car).ToArray();

        // Stands at (−3, 0, 30), before the pickup stop and left of the lane. The capsule's box
        // covers x −3.5..−2.5 and y 0..2 with the default radius 0.5 and height 2. The four limbs
        // below each get their own Rigidbody.
        var pedestrian = Obj("Pedestrian", null, -3, 0, 30);
        pedestrian.layer = 10;
        pedestrian.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
        pedestrian.AddComponent<RagDollKinematics>();
        foreach (var limb in new[] { "Spine", "Head", "LeftArm", "RightArm" }) Obj(limb, pedestrian).AddComponent<Rigidbody>();
        // Placed far from the route at (400, 0, 400) and moves at speed 1 once given a
        // destination.
        var wanderer = Obj("Wanderer", null, 400, 0, 400);
        wanderer.layer = 10;
        wanderer.AddComponent<NavMeshAgent>().speed = 1;
        wanderer.AddComponent<bl_RandomBot>();
        // A solid box on layer 0 covering x 2..4, y 0..2 and z 24..26. The bus Body (x −1..1) and
        // door box (x 1.1..1.5) pass it when driving at x = 0.
        Box("Obstacle", null, 3, 1, 25, 2, 2, 2, 0);
    }

    /// <summary>A bus stop: the tyre box that counts the bus's colliders and the door box.</summary>
    static GameObject Stop(string name, float z)
    {
        var stop = Obj(name, null, 0, 0, z);
        stop.AddComponent<AudioSource>();
        // The TyreBox spans x −2..2, y 0..5 and z −5.25..5.25. That fits the bus's wheels (x
        // ±0.75..1.25, z ±2.5..3.5) and bumpers (to ±5.0) when the bus is centred on the stop.
        Box("TyreBox", stop, 0, 2.5f, 0, 4, 5, 10.5f, 11, true).AddComponent<checkTyrePark>();
        Box("DoorBox", stop, 1.8f, 1, 2, 1, 2, 3, 11, true).AddComponent<parkingdoorcheck>();
        return stop;
    }

    static GameObject Kid(string name, GameObject stop, float x, float z, GameObject walkTo)
    {
        // The kid is placed at local (x, 0, z) under the stop, so positions follow the stop's z.
        var kid = Obj(name, stop, x, 0, z);
        var walk = kid.AddComponent<moveTowardsBus>();
        walk.pickupPoint = walkTo;
        walk.moveSpeed = 0.05f;
        kid.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
        kid.AddComponent<Animation>();
        kid.AddComponent<Animator>();
        return kid;
    }

    /// <summary>The parking progress bar: its fill clip plays when shown and ends with SetParked.</summary>
    static GameObject ProgressBar(string name, GameObject canvas)
    {
        // Created inactive so the Animation's OnEnable starts the Fill clip only when the bar is
        // shown. Each show restarts it from 0.
        var bar = Obj(name, canvas, active: false);
        bar.AddComponent<ParkedAfterWait>();
        bar.AddComponent<Image>();
        // Because the event time equals the clip length, it fires in the frame where elapsed time
        // plus the step reaches 3. For example, at 2.99 with a step of 0.02 the clip ends,
        // SetParked is sent, and the clip stops.
        bar.AddComponent<Animation>().clip = new AnimationClip
        {
            name = "Fill",
            length = 3,
            events = new[] { new AnimationEvent { time = 3, functionName = "SetParked" } }
        };
        return bar;
    }

    /// <summary>A traffic car prefab, kept out of the scene: it follows a path and looks ahead.</summary>
    static GameObject Car(int k)
    {
        var car = Engine.Prefab(Box("Car" + k, null, 0, 0, 0, 2, 2, 4, 8));
        // Moves the 2 × 2 × 4 box up so it spans y 0..2 and z −2..2 instead of centring on the
        // car's origin.
        car.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
        car.AddComponent<Rigidbody>().isKinematic = true;
        car.AddComponent<splineMove>();
        // The ray point sits at height 1 and z 2.5, just beyond the box's front face at z 2.
        car.AddComponent<trafficVehicleController>().rayCastPoint = Obj("RayCastPoint", car, 0, 1, 2.5f);
        // Four wheels at x ±1, z ±1.4 and height 0.4.
        foreach (var x in new[] { -1f, 1f })
            foreach (var z in new[] { -1.4f, 1.4f })
                Obj("Wheel", car, x, 0.4f, z).AddComponent<rotateVehicleTire>();
        return car;
    }
}
