/*
 * Tests how PlayerInitializer and the single-level start scripts set up each level, along with the
 * countdown timer and the dialog box. Each test builds objects with the SceneTest helpers, runs
 * Host frames, and checks which objects end up shown, hidden, controllable or followed by the
 * camera.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Level set-up, the timer and the dialog box.
public class GamePlayTests : SceneTest
{
    // Every scene reference set; the players start hidden, the world shown.
    PlayerInitializer Players(int level)
    {
        // Level must be set before Host.Frame(0) runs the new script's Awake and Start, which
        // choose the vehicle from it.
        Preferences.Instance.Level = level;
        PlayerInitializer players = Fill(Make("PlayerInitializer").AddComponent<PlayerInitializer>(),
            "PortTerrian", "envObj", "otherObj", "roadObj", "camRCC", "cf2Controls", "shipContainer", "craneOne");
        players.Map.AddComponent<bl_MiniMap>();
        players.camRCC.AddComponent<RCC_Camera>();
        // The truck starts uncontrollable so the test can see the level hand control to it.
        players.l3Truck.AddComponent<RCC_CarControllerV3>().canControl = false;
        // Zero seconds: Awake and Start run without advancing time.
        Host.Frame(0);
        return players;
    }

    /// <summary>
    /// The object the RCC camera follows.
    /// </summary>
    static GameObject Followed(PlayerInitializer players) { return players.camRCC.GetComponent<RCC_Camera>().playerCar; }

    [Fact]
    public void EachLevelSetsUpItsVehicle()
    {
        PlayerInitializer players = Players(3);
        Assert.True(players.l3Truck.activeSelf);
        Assert.True(players.l3Truck.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Same(players.l3Truck, players.Map.GetComponent<bl_MiniMap>().m_Target);
        Assert.Same(players.l3Truck, Followed(players));
        Assert.True(players.PortTerrian.activeSelf);
        Assert.False(players.otherObj.activeSelf || players.envObj.activeSelf || players.roadObj.activeSelf);
        Assert.False(players.Crane.activeSelf);
    }

    [Fact]
    public void LevelsHideTheWorldBelowTheirLevelAndShowTheirMachine()
    {
        // Each call makes a fresh PlayerInitializer. Earlier ones already have their awoken and
        // started flags set, so each Host.Frame(0) starts only the newest.
        PlayerInitializer two = Players(2);
        Assert.True(two.Loader.activeSelf);
        Assert.Same(two.Loader, Followed(two));
        Assert.False(two.PortTerrian.activeSelf);

        PlayerInitializer four = Players(4);
        Assert.True(four.Bulldozer.activeSelf && four.PortTerrian.activeSelf && four.envObj.activeSelf);
        Assert.False(four.roadObj.activeSelf);

        PlayerInitializer five = Players(5);
        Assert.Same(five.RoadMaker, five.Map.GetComponent<bl_MiniMap>().m_Target);

        PlayerInitializer six = Players(6);
        Assert.True(six.Crane.activeSelf && six.roadObj.activeSelf);
    }

    [Fact]
    public void CraneLevelsHandTheControlsOver()
    {
        PlayerInitializer ten = Players(10);
        Assert.True(ten.craneControls.activeSelf);
        Assert.False(ten.cf2Controls.activeSelf);
        Assert.Same(ten.craneHook, Followed(ten));

        PlayerInitializer eight = Players(8);
        Assert.True(eight.Crane.activeSelf && eight.camL8.activeSelf);
        Assert.False(eight.camRCC.activeSelf || eight.craneOne.activeSelf);
        // 12.9375 + 0.0625 = 13: the crane controls, container and camera switch happen in the
        // last 1/16 s before 13 s.
        Run(12.9375f);
        Assert.False(eight.craneControls.activeSelf);
        Run(0.0625f);
        Assert.True(eight.craneControls.activeSelf && eight.hookableContainer.activeSelf && eight.camRCC.activeSelf);
        Assert.False(eight.shipContainer.activeSelf || eight.camL8.activeSelf);
        Assert.Same(eight.craneHook, Followed(eight));
    }

    [Fact]
    public void SingleLevelStartScriptsShowTheirObjects()
    {
        l2terrainscript terrain = Fill(Make("Level2").AddComponent<l2terrainscript>(), "terrain");
        vehiclechange change = Fill(Make("VehicleChange").AddComponent<vehiclechange>());
        change.rccamera.AddComponent<RCC_Camera>();
        change.pickup.AddComponent<RCC_CarControllerV3>().canControl = false;
        excavatorcontrollon excavator = Fill(Make("ExcavatorControls").AddComponent<excavatorcontrollon>());
        l7brakebtnon brake = Fill(Make("Level7").AddComponent<l7brakebtnon>());
        l8script1 level8 = Fill(Make("Level8").AddComponent<l8script1>());
        mapscript map = Fill(Make("MapScript").AddComponent<mapscript>());
        map.map.AddComponent<bl_MiniMap>();
        Host.Frame(0);
        Assert.False(terrain.terrain.activeSelf);
        Assert.True(change.pickup.activeSelf && change.pickup.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Same(change.pickup, change.rccamera.GetComponent<RCC_Camera>().playerCar);
        Assert.True(excavator.econtroll.activeSelf && brake.brake.activeSelf && level8.pickup.activeSelf);
        Assert.Same(map.jeep, map.map.GetComponent<bl_MiniMap>().m_Target);
        // An object tagged "excavator" touching the level-8 script shows its button.
        Touch(level8.gameObject, Make("Excavator", null, true, "excavator"));
        Assert.True(level8.btn.activeSelf);
    }

    [Fact]
    public void TimerCountsDownThenEndsTheGame()
    {
        TimerScript timer = Make("Timer").AddComponent<TimerScript>();
        timer.timerText = Make("Text").AddComponent<Text>();
        timer.totalTime = 2;
        // With totalTime 2, the text reads "1" after 1 s, and game over comes between 1.875 s and
        // 2.125 s.
        Run(1);
        Assert.Equal("1", timer.timerText.text);
        Run(0.875f);
        Assert.False(manager.panelGameOver.activeSelf);
        Run(0.25f);
        Assert.True(manager.panelGameOver.activeSelf);
    }

    [Fact]
    public void DialogTypesTheMessageThenHides()
    {
        Text text = Dialog();
        // The box shows and the first letter is typed within the call, before any frame runs.
        DialogBox.enableDialogBox("Dig");
        Assert.True(DialogBox.dialogBox.activeSelf);
        Assert.Equal("D", text.text);
        // By 0.25 s all three letters are typed, and by 4 s in total the box has hidden itself.
        Run(0.25f);
        Assert.Equal("Dig", text.text);
        Run(3.75f);
        Assert.False(DialogBox.dialogBox.activeSelf);

        // disableDialogBox hides the box at once, even in the middle of a message.
        DialogBox.enableDialogBox("Again");
        DialogBox.disableDialogBox();
        Assert.False(DialogBox.dialogBox.activeSelf);

        // A box hidden at the start types its first message once, and stays until that is read.
        DialogBox.dialogBox = Make("HiddenBox", null, false);
        DialogBox.dialogBoxText = Make("HiddenText", DialogBox.dialogBox).AddComponent<Text>();
        DialogBox.dialogBoxText.gameObject.AddComponent<AutoType2>().letterPause = 0.25f;
        DialogBox.enableDialogBox("Dig");
        // After the same 4 s that hid the first box, this box, which was hidden when made, is
        // still shown with its text fully typed.
        Run(4);
        Assert.True(DialogBox.dialogBox.activeSelf);
        Assert.Equal("Dig", DialogBox.dialogBoxText.text);
    }
}
