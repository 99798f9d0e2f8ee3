/*
 * Tests each level's trigger, button and marker scripts on objects joined as the level's scene
 * joins them. Touch brings two objects into contact, and Run advances frames so timed steps and
 * tweens play out. Completed is checked around each expected end. Helpers build vehicles that
 * carry a controller and a Rigidbody, drop points that have a hidden child, and road pieces that
 * have a rough child.
 */
using UnityEngine;
using Xunit;

// The scripts of each level, joined as the level's scene joins them.
public class LevelTests : SceneTest
{
    /// <summary>
    /// The tag decides which trigger scripts react to the vehicle; the controller and Rigidbody let
    /// tests read canControl and constraints afterwards.
    /// </summary>
    static GameObject Vehicle(string name, string tag)
    {
        GameObject vehicle = Make(name, null, true, tag);
        vehicle.AddComponent<RCC_CarControllerV3>();
        vehicle.AddComponent<Rigidbody>();
        return vehicle;
    }

    /// <summary>
    /// True only for FreezeAll (126), which covers every position and rotation axis; a partial
    /// freeze such as FreezePosition (14) fails it.
    /// </summary>
    static bool Frozen(GameObject body) { return body.GetComponent<Rigidbody>().constraints == RigidbodyConstraints.FreezeAll; }

    static bool Controlled(GameObject vehicle) { return vehicle.GetComponent<RCC_CarControllerV3>().canControl; }

    // A drop point as the container levels hold it: a marker with a hidden "placed" child.
    static T Drop<T>(GameObject parent = null) where T : Component, new()
    {
        // Placed is the drop's only child, so the tests reach it with GetChild(0).
        GameObject drop = Make("Drop", parent);
        drop.AddComponent<MeshRenderer>();
        drop.AddComponent<BoxCollider>();
        Make("Placed", drop, false);
        return drop.AddComponent<T>();
    }

    /// <summary>
    /// Pins completion to the last 1/16 s: for 1.5 it checks not done at 1.4375 s and done at 1.5
    /// s, counted from the last touch or press.
    /// </summary>
    void CompletesAfter(float seconds)
    {
        Run(seconds - 0.0625f);
        Assert.False(Completed);
        Run(0.0625f);
        Assert.True(Completed);
    }

    [Fact]
    public void Level1BoatStopsThenTheCementEndsTheLevel()
    {
        Dialog();
        l1script level = Fill(Make("Level1").AddComponent<l1script>(), "terrain");
        level.map.AddComponent<bl_MiniMap>();
        level.boat.AddComponent<RCC_CarControllerV3>();
        level.boat.AddComponent<Rigidbody>();
        // The hull, tagged "boat", sits two levels under the boat, yet the stop acts on the boat
        // itself, as the frozen Rigidbody and the moved position show.
        GameObject hull = Make("Hull", Make("Body", level.boat), true, "boat");
        GameObject stops = Make("Stops");
        shipstop stop = Fill(Make("Stop", stops).AddComponent<shipstop>(), "parentOtherBoats");
        stop.gameObject.AddComponent<MeshRenderer>();
        stop.transform.position = new Vector3(3, 0, 4);
        MeshRenderer marker = Make("Marker", stops).AddComponent<MeshRenderer>();
        LookRun otherBoat = Make("OtherBoat", stop.parentOtherBoats).AddComponent<LookRun>();
        otherBoat.enabled = false;
        otherBoat.lookCubes = Make("Berth");
        // Runs the level's Awake and Start: boat shown, terrain hidden, minimap on the boat.
        Host.Frame(0);
        Assert.True(level.boat.activeSelf);
        Assert.False(level.terrain.activeSelf);
        Assert.Same(level.boat, level.map.GetComponent<bl_MiniMap>().m_Target);

        // The touch enables the waiting boat, hides both stop renderers, takes control, freezes
        // the boat on the stop at (3, 0, 4), and types the first letter at once.
        Touch(stop.gameObject, hull);
        Assert.True(otherBoat.enabled);
        Assert.False(stop.GetComponent<MeshRenderer>().enabled || marker.enabled || Controlled(level.boat));
        Assert.True(Frozen(level.boat));
        Near(new Vector3(3, 0, 4), level.boat.transform.position);
        Assert.Equal("W", DialogBox.dialogBoxText.text);
        // By 4.25 s the first message has hidden itself; 0.5 s later a second message, starting
        // "Now", is showing.
        Run(4.25f);
        Assert.False(DialogBox.dialogBox.activeSelf);
        Run(0.5f);
        Assert.StartsWith("Now", DialogBox.dialogBoxText.text);
        Assert.False(stop.btnThrowCement.activeSelf);
        // The button appears between 4.75 s and 9.625 s after the touch.
        Run(4.875f);
        Assert.True(stop.btnThrowCement.activeSelf);

        ButtonScript buttons = Fill(Make("Buttons").AddComponent<ButtonScript>(), "animator");
        Animator mixer = buttons.animator.AddComponent<Animator>();
        mixer.enabled = false;
        buttons.particles.AddComponent<level1endscript>();
        // spray shows the particles and enables the mixer; notspray below undoes both.
        buttons.spray();
        Assert.True(buttons.particles.activeSelf && mixer.enabled);
        Touch(buttons.particles, Make("Shore", null, true, "terrain"));
        CompletesAfter(1.5f);
        buttons.notspray();
        Assert.False(buttons.particles.activeSelf || mixer.enabled);
    }

    [Fact]
    public void OnlyTheSixthBoatShowsTheThrowCementButton()
    {
        // Seven boats tagged "DummyBoats" touch in turn. The button is reset before each touch, so
        // only the sixth touch is seen turning it on, not the seventh. Every touch shows that
        // boat's Splash child.
        ShipParticles gather = Fill(Make("Gather").AddComponent<ShipParticles>());
        Host.Frame(0);
        for (int i = 1; i <= 7; i++)
        {
            GameObject boat = Make("DummyBoat", null, true, "DummyBoats");
            GameObject splash = Make("Splash", boat, false);
            gather.throwCementButton.SetActive(false);
            Touch(gather.gameObject, boat);
            Assert.True(splash.activeSelf);
            Assert.Equal(i == 6, gather.throwCementButton.activeSelf);
        }
    }

    [Fact]
    public void Level2EndsWhenTheHandTouchesTheNinthSandPiece()
    {
        // Left at 9, the level still needs all nine touches, so the test requires the pieces'
        // start-up in Host.Frame(0) to reset this shared count.
        l2script.countsand = 9; // as an earlier play of the level leaves it
        GameObject excavator = Make("Excavator");
        excavator.AddComponent<Rigidbody>();
        GameObject hand = Make("Hand", null, true, "Hand");
        l2script[] pieces = new l2script[9];
        for (int i = 0; i < 9; i++)
        {
            pieces[i] = Make("Sand").AddComponent<l2script>();
            pieces[i].plowexcavator = excavator;
        }
        Host.Frame(0);
        foreach (l2script sand in pieces)
        {
            Assert.False(Completed);
            // Each touched piece hides itself; the ninth also completes the level and freezes the
            // excavator.
            Touch(sand.gameObject, hand);
            Assert.False(sand.gameObject.activeSelf);
        }
        Assert.True(Completed);
        Assert.True(Frozen(excavator));
    }

    [Fact]
    public void LoaderUnloadingThreeTimesEndsLevel2()
    {
        GameObject loader = Vehicle("Loader", "Untagged");
        // The bucket, tagged "Loader", sits under Arm under the loader; the truck takes control
        // from the loader root, hides its own marker and arrow, and shows the unload button.
        GameObject bucket = Make("Bucket", Make("Arm", loader), true, "Loader");
        truckDetection truck = Fill(Make("Truck").AddComponent<truckDetection>());
        truck.gameObject.AddComponent<MeshRenderer>();
        GameObject arrow = Make("Arrow", truck.gameObject);
        Touch(truck.gameObject, bucket);
        Assert.False(truck.GetComponent<MeshRenderer>().enabled || arrow.activeSelf || Controlled(loader));
        Assert.True(truck.btnUnload.activeSelf);

        ButtonScript buttons = Fill(Make("Buttons").AddComponent<ButtonScript>(), "animatorTrailer");
        Animator trailer = buttons.animatorTrailer.AddComponent<Animator>();
        buttons.Loader = loader;
        // Shares the truck's unload button so that each cycle can hide it.
        buttons.btnUnload = truck.btnUnload;
        // Each press is a 7 s cycle: the trailer opens, at 1.5 s the particles and sand show, and
        // by 7 s they are off, the button is hidden and the loader is controllable again.
        for (int press = 1; press <= 3; press++)
        {
            buttons.TrailerOpener();
            if (press == 1)
            {
                // Taps while the trailer is open are the same unload.
                buttons.TrailerOpener();
                buttons.TrailerOpener();
            }
            Assert.True(trailer.GetBool("Open"));
            Run(1.5f);
            Assert.True(buttons.busparticles.activeSelf && truck.SandObject.activeSelf);
            Run(5.5f);
            Assert.False(trailer.GetBool("Open") || buttons.busparticles.activeSelf || buttons.btnUnload.activeSelf);
            Assert.True(Controlled(loader));
        }
        // Three cycles, not five taps, finish the level: completion comes 6 s after the third
        // cycle.
        CompletesAfter(6);
    }

    [Fact]
    public void SandScoopedAndDroppedFourTimesEndsTheLevel()
    {
        SandDetection pile = Fill(Make("Pile").AddComponent<SandDetection>(), "Arrow");
        // The pile starts at scale 5 and, after four scoops, ends at 1.
        pile.transform.localScale = new Vector3(5, 5, 5);
        l6HandDetection trailer = Fill(Make("Trailer").AddComponent<l6HandDetection>(), "sandPlane");
        trailer.sandBundle = new[] { Make("Sand"), Make("Sand"), Make("Sand") };
        GameObject hand = Make("Hand", null, true, "Hand");
        GameObject load = Make("Load", hand, false);
        Host.Frame(0);
        // A touch while the hand is empty adds nothing, so count stays 0.
        Touch(trailer.gameObject, hand);
        Assert.Equal(0, trailer.count);
        for (int i = 1; i <= 4; i++)
        {
            // Each round, the scoop fills the hand, shows the trailer cube and hides the arrow;
            // the drop empties the hand and starts the particles.
            Touch(pile.gameObject, hand);
            Assert.True(load.activeSelf && pile.trailerCube.activeSelf);
            Assert.False(pile.Arrow.activeSelf);
            Touch(trailer.gameObject, hand);
            Assert.False(load.activeSelf);
            Assert.True(trailer.gameParticles.activeSelf);
            Run(1.5f);
        }
        Near(new Vector3(1, 1, 1), pile.transform.localScale);
        // The third sand bundle has grown to 1.8 after four drops, and the particles are off.
        Near(new Vector3(1.8f, 1.8f, 1.8f), trailer.sandBundle[2].transform.localScale);
        Assert.False(trailer.gameParticles.activeSelf);
        // The level completes 0.5 s after the last round's 1.5 s run, that is 2 s after the fourth
        // drop.
        CompletesAfter(0.5f);
        // The hand leaving the trailer hides the sand plane.
        trailer.gameObject.SendMessage("OnTriggerExit", hand.GetComponent<Collider>());
        Assert.False(trailer.sandPlane.activeSelf);
    }

    [Fact]
    public void Level3TruckDeliversTheRollerThatEndsTheLevel()
    {
        Dialog();
        GameObject truck = Vehicle("Truck", "Player");
        l3TrcukDec marker = Fill(Make("Marker").AddComponent<l3TrcukDec>());
        marker.gameObject.AddComponent<MeshRenderer>();
        marker.transform.position = new Vector3(7, 0, 7);
        // The truck, tagged "Player", stops on the marker: it is moved to (7, 0, 7), frozen and
        // made uncontrollable, the open button and dialog show, and the dialog is gone within 5 s.
        Touch(marker.gameObject, truck);
        Assert.False(marker.GetComponent<MeshRenderer>().enabled || Controlled(truck));
        Assert.True(Frozen(truck) && marker.buttonOpen.activeSelf && DialogBox.dialogBox.activeSelf);
        Near(new Vector3(7, 0, 7), truck.transform.position);
        Run(5);
        Assert.False(DialogBox.dialogBox.activeSelf);

        ButtonScript buttons = Fill(Make("Buttons").AddComponent<ButtonScript>());
        Animator back = buttons.trailerBack.AddComponent<Animator>();
        buttons.Bulldozer.AddComponent<RCC_CarControllerV3>().canControl = false;
        buttons.dummyRoller.AddComponent<Animator>().enabled = false;
        // openTrailer lowers the back, hands control to the bulldozer and starts the roller
        // animation; the level completes 5 s later.
        buttons.openTrailer();
        Assert.True(back.GetBool("Open") && Controlled(buttons.Bulldozer) && buttons.dummyRoller.GetComponent<Animator>().enabled);
        CompletesAfter(5);

        // These components are added only after openTrailer has run; closeTrailer points both the
        // minimap and the camera at the trailer.
        buttons.map.AddComponent<bl_MiniMap>();
        buttons.rcc.AddComponent<RCC_Camera>();
        buttons.closeTrailer();
        Assert.False(back.GetBool("Open"));
        Assert.Same(buttons.trailer, buttons.map.GetComponent<bl_MiniMap>().m_Target);
        Assert.Same(buttons.trailer, buttons.rcc.GetComponent<RCC_Camera>().playerCar);
    }

    [Fact]
    public void Level3StopAndRollerMarkers()
    {
        GameObject truck = Vehicle("Truck", "Player");
        // A stop marker with no other set-up freezes the truck and takes its control.
        Touch(Make("Stop").AddComponent<truckDetectionl3>().gameObject, truck);
        Assert.False(Controlled(truck));
        Assert.True(Frozen(truck));

        GameObject roller = Make("Roller", null, true, "Hand");
        l3script patch = Make("Patch").AddComponent<l3script>();
        patch.gameObject.AddComponent<MeshRenderer>().enabled = false;
        // The roller, tagged "Hand", shows the patch's renderer without ending the level; touching
        // the end marker shows that marker and completes at once.
        Touch(patch.gameObject, roller);
        Assert.True(patch.GetComponent<MeshRenderer>().enabled);
        Assert.False(Completed);
        l3end end = Make("End").AddComponent<l3end>();
        end.gameObject.AddComponent<MeshRenderer>().enabled = false;
        Touch(end.gameObject, roller);
        Assert.True(end.GetComponent<MeshRenderer>().enabled && Completed);
    }

    /// <summary>
    /// A road piece with a collider, a hidden smooth renderer, and a visible rough renderer as
    /// child 0.
    /// </summary>
    static HandDetection Piece(GameObject road)
    {
        HandDetection piece = Make("Piece", road).AddComponent<HandDetection>();
        piece.gameObject.AddComponent<BoxCollider>();
        piece.gameObject.AddComponent<MeshRenderer>().enabled = false;
        Make("Rough", piece.gameObject).AddComponent<MeshRenderer>();
        return piece;
    }

    [Fact]
    public void Level4HandFlattensEachRoadPieceAndTheLastEndsTheLevel()
    {
        Dialog();
        // Level 4 flattens: collider and rough child off, smooth renderer on, and the piece moved
        // up to road's parent, RoadArea.
        Preferences.Instance.Level = 4;
        GameObject road = Make("Road", Make("RoadArea"));
        HandDetection first = Piece(road), last = Piece(road);
        GameObject hand = Make("Hand", null, true, "Hand");
        Touch(first.gameObject, hand);
        Assert.False(first.GetComponent<BoxCollider>().enabled || first.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
        Assert.True(first.GetComponent<MeshRenderer>().enabled);
        Assert.Same(road.transform.parent, first.transform.parent);
        // After the first touch one piece is still under road and no dialog shows. The second
        // touch empties road, shows the dialog and completes 4 s later, by which time the dialog
        // has gone.
        Assert.False(DialogBox.dialogBox.activeSelf);
        Touch(last.gameObject, hand);
        Assert.True(DialogBox.dialogBox.activeSelf);
        CompletesAfter(4);
        Assert.False(DialogBox.dialogBox.activeSelf);
    }

    [Fact]
    public void Level5LaysTheRoadMaterial()
    {
        Dialog();
        // Level 5 instead sets roadTexture as the material and leaves the renderer disabled.
        Preferences.Instance.Level = 5;
        HandDetection piece = Piece(Make("Road"));
        piece.roadTexture = new Material();
        Touch(piece.gameObject, Make("Hand", null, true, "Hand"));
        Assert.Same(piece.roadTexture, piece.GetComponent<MeshRenderer>().material);
        Assert.False(piece.GetComponent<MeshRenderer>().enabled);
        CompletesAfter(4);
    }

    [Fact]
    public void Level4LoaderCarriesAPieceUnloadsAndEnds()
    {
        GameObject hand = Make("Hand", null, true, "Hand");
        l4script piece = Make("Piece").AddComponent<l4script>();
        piece.Hand = hand;
        Touch(piece.gameObject, hand);
        // The piece is reparented to the hand, and within 1 s it lies at a fixed offset and angle.
        Assert.Same(hand.transform, piece.transform.parent);
        Run(1);
        Near(new Vector3(0.74f, -1.61f, 1.12f), piece.transform.localPosition);
        Near(new Vector3(12.209f, 29.018f, 3.013f), piece.transform.localEulerAngles);

        GameObject loader = Make("Loader", null, true, "Loader");
        loader.AddComponent<Rigidbody>();
        l4animationscript unloadPoint = Fill(Make("UnloadPoint").AddComponent<l4animationscript>());
        unloadPoint.loader = loader;
        // At the unload point the button shows and the loader is frozen. notspray then enables the
        // unload animator, and the loader touching l4end completes at once.
        Touch(unloadPoint.gameObject, loader);
        Assert.True(unloadPoint.button.activeSelf && Frozen(loader));
        l4uoload unload = Fill(Make("Unload").AddComponent<l4uoload>());
        unload.animator.AddComponent<Animator>().enabled = false;
        unload.notspray();
        Assert.True(unload.animator.GetComponent<Animator>().enabled);
        Touch(Make("End").AddComponent<l4end>().gameObject, loader);
        Assert.True(Completed);
    }

    [Fact]
    public void TruckAtTheCranePointHandsOverToTheCraneThatEndsTheLevel()
    {
        GameObject truck = Vehicle("Truck", "Player");
        l5end point = Fill(Make("CranePoint").AddComponent<l5end>(), "truckCrane", "Cf2Control");
        point.gameObject.AddComponent<MeshRenderer>();
        point.rcc_Cam.AddComponent<RCC_Camera>();
        point.transform.position = new Vector3(2, 0, 2);
        // The truck is moved to (2, 0, 2) and frozen, its crane and the touch controls are hidden,
        // the crane, drop point and crane controls are shown, and the camera follows the hook.
        Touch(point.gameObject, truck);
        Assert.False(point.GetComponent<MeshRenderer>().enabled || Controlled(truck) || point.truckCrane.activeSelf || point.Cf2Control.activeSelf);
        Assert.True(Frozen(truck) && point.SampleCrane.activeSelf && point.DropPointCrane.activeSelf && point.CraneControls.activeSelf);
        Near(new Vector3(2, 0, 2), truck.transform.position);
        Assert.Same(point.CraneHook, point.rcc_Cam.GetComponent<RCC_Camera>().playerCar);

        DroppointCrane drop = Fill(Make("DropPoint").AddComponent<DroppointCrane>(), "containerCrane");
        drop.gameObject.AddComponent<MeshRenderer>();
        // A load tagged "Crane" shows the placed crane object and hides the container and marker;
        // the level ends 1.5 s later.
        Touch(drop.gameObject, Make("Load", null, true, "Crane"));
        Assert.True(drop.craneObject.activeSelf);
        Assert.False(drop.containerCrane.activeSelf || drop.GetComponent<MeshRenderer>().enabled);
        CompletesAfter(1.5f);
    }

    [Fact]
    public void ContainerTruckHandsOverToTheCrane()
    {
        GameObject truck = Vehicle("Truck", "Player");
        ContainerTruckDetection point = Fill(Make("Point").AddComponent<ContainerTruckDetection>(), "Cf2Control", "truckContainer1", "truckContainer2");
        point.gameObject.AddComponent<MeshRenderer>();
        point.rcc_Cam.AddComponent<RCC_Camera>();
        // The same hand-over at the container point: both truck containers are hidden and their
        // connected copies shown.
        Touch(point.gameObject, truck);
        Assert.False(Controlled(truck) || point.Cf2Control.activeSelf || point.truckContainer1.activeSelf || point.truckContainer2.activeSelf);
        Assert.True(Frozen(truck) && point.CraneControls.activeSelf && point.sampleContainer.activeSelf);
        Assert.True(point.connectContainer1.activeSelf && point.connectContainer2.activeSelf);
        Assert.Same(point.CraneHook, point.rcc_Cam.GetComponent<RCC_Camera>().playerCar);
    }

    [Fact]
    public void Level6ExcavatorArrivalShowsTheCraneThatEndsTheLevel()
    {
        l6script arrival = Fill(Make("Arrival").AddComponent<l6script>(), "cube");
        arrival.excavator.AddComponent<Rigidbody>();
        // The excavator's arrival freezes it, shows the crane and hides the cube; a hook tagged
        // "Hand" at l6end then completes at once.
        Touch(arrival.gameObject, Make("Excavator", null, true, "excavator"));
        Assert.True(Frozen(arrival.excavator) && arrival.crane.activeSelf);
        Assert.False(arrival.cube.activeSelf);
        Touch(Make("End").AddComponent<l6end>().gameObject, Make("Hook", null, true, "Hand"));
        Assert.True(Completed);
    }

    [Fact]
    public void Level7HookCarriesTheBridgeIntoPlace()
    {
        l7animation arrival = Fill(Make("Arrival").AddComponent<l7animation>(), "cube");
        Touch(arrival.gameObject, Make("Crane", null, true, "mobilecrane"));
        Assert.True(arrival.l7btn.activeSelf);
        Assert.False(arrival.cube.activeSelf);

        GameObject hook = Make("Hook", null, true, "Hook");
        l7script bridge = Make("Bridge").AddComponent<l7script>();
        bridge.hook = hook;
        // The hook takes the bridge as its child, and within 1 s the bridge lies at a fixed offset
        // and angle.
        Touch(bridge.gameObject, hook);
        Assert.Same(hook.transform, bridge.transform.parent);
        Run(1);
        Near(new Vector3(-0.686f, 0.17f, -0.008f), bridge.transform.localPosition);
        Near(new Vector3(0.548f, 21.351f, 358.434f), bridge.transform.localEulerAngles);

        l7script1 lift = Fill(Make("Lift").AddComponent<l7script1>(), "bridge");
        lift.mobilecrane.AddComponent<Rigidbody>();
        // The hook at the lift freezes the mobile crane and swaps bridge for bridge1.
        Touch(lift.gameObject, hook);
        Assert.True(Frozen(lift.mobilecrane) && lift.bridge1.activeSelf);
        Assert.False(lift.bridge.activeSelf);

        l7end place = Fill(Make("Place").AddComponent<l7end>());
        // The placing point shows bridge1 and bridge3, moves bridge under bridge1, and turns it
        // within 1 s.
        Touch(place.gameObject, hook);
        Assert.True(place.bridge1.activeSelf && place.bridge3.activeSelf);
        Assert.Same(place.bridge1.transform, place.bridge.transform.parent);
        Run(1);
        Near(new Vector3(-12615.85f, -241.99f, -13340.17f), place.bridge.transform.localPosition);
        Near(new Vector3(0, 150.72f, 0), place.bridge.transform.localEulerAngles);

        Touch(Make("End").AddComponent<l7end1>().gameObject, Make("Bridge", null, true, "bridge"));
        Assert.True(Completed);
    }

    [Fact]
    public void CraneButtonsStartAndStopTheirAnimations()
    {
        Animator animator = Make("Animator").AddComponent<Animator>();
        l7btnscript l7Start = Make("Button").AddComponent<l7btnscript>();
        l7btnscript2 l7Stop = Make("Button").AddComponent<l7btnscript2>();
        l8btn1 l8Start = Make("Button").AddComponent<l8btn1>();
        l8brn l8Stop = Make("Button").AddComponent<l8brn>();
        l10btn1 l10Start = Make("Button").AddComponent<l10btn1>();
        l10btn l10Stop = Make("Button").AddComponent<l10btn>();
        // All six buttons share one enabled Animator, and each pair presses stop before start, so
        // every press changes the state.
        l7Start.animator = l7Stop.animator = l8Start.animator = l8Stop.animator = l10Start.animator = l10Stop.animator = animator.gameObject;
        l7Stop.pickup();
        Assert.False(animator.enabled);
        l7Start.pickup();
        Assert.True(animator.enabled);
        l8Stop.pickup();
        Assert.False(animator.enabled);
        l8Start.pickup();
        Assert.True(animator.enabled);
        l10Stop.pickup();
        Assert.False(animator.enabled);
        l10Start.pickup();
        Assert.True(animator.enabled);

        l7btnscript1 box = Make("Button").AddComponent<l7btnscript1>();
        box.boxcollider = Make("Box");
        box.boxcollider.AddComponent<BoxCollider>().enabled = false;
        // box enables the collider of the object it was given.
        box.box();
        Assert.True(box.boxcollider.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void Level8HookTakesTheContainerToTheDropPoint()
    {
        Preferences.Instance.Level = 8;
        GameObject hook = Make("Hook", null, true, "Hook");
        l8script container = Make("Container").AddComponent<l8script>();
        container.hook = hook;
        Touch(container.gameObject, hook);
        Assert.Same(hook.transform, container.transform.parent);
        Run(1);
        Near(new Vector3(-0.3434f, -4.2998f, -1.3889f), container.transform.localPosition);
        Near(new Vector3(0.851f, 12.103f, 0.385f), container.transform.localEulerAngles);

        l8Completion drop = Drop<l8Completion>();
        // Grip, tagged "Crane", is the container's child. The drop point hides the container root
        // along with its own renderer and collider, and shows Placed.
        Touch(drop.gameObject, Make("Grip", container.gameObject, true, "Crane"));
        Assert.False(container.gameObject.activeSelf || drop.GetComponent<MeshRenderer>().enabled || drop.GetComponent<BoxCollider>().enabled);
        Assert.True(drop.transform.GetChild(0).gameObject.activeSelf);
        CompletesAfter(1.5f);
    }

    [Fact]
    public void Level10DropSwitchesCamerasAndStartsTheShip()
    {
        Preferences.Instance.Level = 10;
        GameObject ship = Make("Ship");
        l10script arrival = Fill(Make("Arrival").AddComponent<l10script>(), "cube");
        arrival.l10ship = ship;
        ship.AddComponent<Rigidbody>();
        Touch(arrival.gameObject, Make("Crane", null, true, "mobilecrane"));
        // The crane's arrival shows the button, freezes the ship and hides the cube.
        Assert.True(arrival.l10btn.activeSelf && Frozen(ship));
        Assert.False(arrival.cube.activeSelf);

        GameObject hook = Make("Hook", null, true, "Hook");
        l10script1 container = Make("Container").AddComponent<l10script1>();
        container.hook = hook;
        Touch(container.gameObject, hook);
        Run(1);
        Near(new Vector3(0.3f, -0.58f, -2.9f), container.transform.localPosition);

        LookRun run = ship.AddComponent<LookRun>();
        run.enabled = false;
        run.lookCubes = Make("Sea");
        // The drop sits under the ship's Deck. The drop enables the ship's LookRun, shows the drop
        // camera and hides the RCC camera, and the level completes 4 s later.
        l8Completion drop = Fill(Drop<l8Completion>(Make("Deck", ship)), "rcccam");
        Touch(drop.gameObject, Make("Grip", container.gameObject, true, "Crane"));
        Assert.True(drop.camera.activeSelf && run.enabled);
        Assert.False(drop.rcccam.activeSelf);
        CompletesAfter(4);
    }

    [Fact]
    public void Level9EndsWithTheSecondContainer()
    {
        GameObject hook = Make("Hook", null, true, "Hook");
        l9script container = Make("Container").AddComponent<l9script>();
        container.hook = hook;
        Touch(container.gameObject, hook);
        Assert.Same(hook.transform, container.transform.parent);

        l9DropPoint first = Drop<l9DropPoint>(), second = Drop<l9DropPoint>();
        Host.Frame(0);
        // The first drop shows its Placed child but does not complete even after 2 s; the second
        // container's drop completes 1.5 s later.
        Touch(first.gameObject, Make("Grip", container.gameObject, true, "Crane"));
        Assert.True(first.transform.GetChild(0).gameObject.activeSelf);
        Run(2);
        Assert.False(Completed);
        Touch(second.gameObject, Make("Grip", Make("Container"), true, "Crane"));
        CompletesAfter(1.5f);

        // The panel is hidden again so that the final check shows l8end completing by itself with
        // a box tagged "container".
        manager.panelLevelComplete.SetActive(false);
        Touch(Make("End").AddComponent<l8end>().gameObject, Make("Box", null, true, "container"));
        Assert.True(Completed);
    }
}
