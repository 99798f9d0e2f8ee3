/*
 * Drives the machine components through named control axes and simulated time, then checks the
 * transforms they move. Each test builds its machine from bare objects and sets its axes through
 * CF2Input. It then runs frames and asserts the angles, positions or scales that follow from the
 * limits it set. localEulerAngles reads back in the 0 to 360 range, so a turn of minus 10 degrees
 * is asserted as 350.
 */
using ControlFreak2;
using UnityEngine;
using Xunit;

// The excavator arm, the two cranes and the moving props.
public class MachineTests : SceneTest
{
    /// <summary>
    /// Builds an excavator whose four joints all share the limits minus 10 to 10. The axes are set
    /// first, so the first frame already sees the input. The bucket gets a BoxCollider so the
    /// pickup test can watch it switch off and on.
    /// </summary>
    ExcavatorControl Excavator(float body, float boom, float arm, float bucket)
    {
        CF2Input.SetAxis("ExcvatorBody", body);
        CF2Input.SetAxis("ExcvatorArm", boom);
        CF2Input.SetAxis("ExcvatorForeArm", arm);
        CF2Input.SetAxis("ExcvatorHand", bucket);
        ExcavatorControl e = Make("Excavator").AddComponent<ExcavatorControl>();
        e.body = Make("Body").transform;
        e.lBow = Make("Boom").transform;
        e.arm = Make("Arm").transform;
        e.hand = Make("Bucket").transform;
        e.hand.gameObject.AddComponent<BoxCollider>();
        e.minBody = e.minLBow = e.minArm = e.minHand = -10;
        e.maxBody = e.maxLBow = e.maxArm = e.maxHand = 10;
        e.bodyvalue = new Vector3(0, 1, 0);
        e.value = new Vector3(0, 0, 1);
        e.projector = Make("Projector").transform;
        e.pos = Make("Pos").transform;
        // Puts the reference point away from the origin, so the projector check only passes if the
        // projector was really moved onto it.
        e.pos.position = new Vector3(1, 2, 3);
        return e;
    }

    [Fact]
    public void ExcavatorAxesTurnBodyBoomArmAndBucket()
    {
        ExcavatorControl e = Excavator(1, 1, -1, 1);
        // A quarter second of full input is expected to give 4 degrees on the body, boom and arm.
        // The bucket is expected to turn twice that.
        Run(0.25f);
        Assert.Equal(4, e.body.localEulerAngles.y);
        Assert.Equal(4, e.lBow.localEulerAngles.z);
        // The arm axis is minus 1, so its minus 4 degrees reads back as 356.
        Assert.Equal(356, e.arm.localEulerAngles.z);
        Assert.Equal(8, e.hand.localEulerAngles.z);
        Near(e.pos.position, e.projector.position);
    }

    [Fact]
    public void ExcavatorStopsAtItsLimitsAndTheBoomHandsOnToTheArm()
    {
        ExcavatorControl e = Excavator(-1, 1, 0, -1);
        // Two seconds is enough to drive every moving joint well past 10 degrees, so each one must
        // stop at its limit. The body is expected at minus 10, which reads as 350.
        Run(2);
        Assert.Equal(350, e.body.localEulerAngles.y);
        Assert.Equal(10, e.lBow.localEulerAngles.z);
        // The arm axis is 0, yet the arm is expected at its upper limit: once the boom is pinned
        // at 10, boom input carries on into the arm.
        Assert.Equal(10, e.arm.localEulerAngles.z);
        Assert.Equal(350, e.hand.localEulerAngles.z);

        // Reverses the boom for long enough that both the boom and the arm must travel from plus
        // 10 down to minus 10.
        CF2Input.SetAxis("ExcvatorArm", -1);
        Run(4);
        Assert.Equal(350, e.lBow.localEulerAngles.z);
        Assert.Equal(350, e.arm.localEulerAngles.z);
    }

    [Fact]
    public void ExcavatorPicksUpWhatTouchesTheHand()
    {
        ExcavatorControl e = Excavator(0, 0, 0, 0);
        // The hand object and the rock carry the tags the pickup code looks for. The rock also
        // gets a Rigidbody, which the pickup is expected to remove.
        e.handObj = Make("HandObj", null, true, "Hand");
        e.objPosition = Make("Slot").transform;
        e.objPosition.position = new Vector3(5, 6, 7);
        GameObject rock = Make("Rock", null, true, "PickAble");
        rock.AddComponent<Rigidbody>();
        Host.Frame(0);
        // Delivers a collision with the rock by message, as the engine would, without any physics
        // step.
        e.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = rock });
        Assert.Same(e.handObj.transform, rock.transform.parent);
        Near(new Vector3(5, 6, 7), rock.transform.position);
        Assert.Null(rock.GetComponent<Rigidbody>());
        Assert.False(e.hand.GetComponent<BoxCollider>().enabled);
        // Within five seconds the bucket collider is expected to switch back on, so the hand can
        // pick up again.
        Run(5);
        Assert.True(e.hand.GetComponent<BoxCollider>().enabled);
    }

    MobileCrane Crane()
    {
        MobileCrane c = Make("MobileCrane").AddComponent<MobileCrane>();
        c.gameObject.AddComponent<RCC_CarControllerV3>();
        c.body = Make("Body").transform;
        c.lBow = Make("Boom").transform;
        c.arm2 = Make("Arm2").transform;
        c.arm3 = Make("Arm3").transform;
        c.projector = Make("Projector").transform;
        c.position = Make("HookPoint").transform;
        c.position.position = new Vector3(1, 2, 3);
        c.maxBody = c.maxLBow = 1;
        c.minArmEx = 0;
        // The extension range runs from 0 down to minus 0.5, so extending moves the arm sections
        // along negative local z.
        c.maxArmEx = -0.5f;
        c.speedY = new Vector3(0, 0.5f, 0);
        c.speedX = new Vector3(0.5f, 0, 0);
        c.armspeed = new Vector3(0, 0, 0.25f);
        c.bodycontroll = "CraneBody";
        c.LBowRotation = "CraneBoom";
        c.ArmEx = "CraneArm";
        c.ropecontroll = "CraneRope";
        // All four crane axes start at full positive input.
        CF2Input.SetAxis("CraneBody", 1);
        CF2Input.SetAxis("CraneBoom", 1);
        CF2Input.SetAxis("CraneArm", 1);
        CF2Input.SetAxis("CraneRope", 1);
        return c;
    }

    [Fact]
    public void MobileCraneTurnsRaisesAndExtendsWithinItsLimits()
    {
        MobileCrane c = Crane();
        Run(1);
        Assert.Equal(1, c.body.localEulerAngles.y);
        Assert.Equal(1, c.lBow.localEulerAngles.x);
        // After one second both telescopic sections are expected at the minus 0.5 limit.
        Assert.Equal(-0.5f, c.arm2.localPosition.z);
        Assert.Equal(-0.5f, c.arm3.localPosition.z);
        Near(c.position.position, c.projector.position);

        CF2Input.SetAxis("CraneArm", -1);
        // A short reversal is expected to bring arm3 straight back to 0, while arm2 stays fully
        // out.
        Run(0.125f);
        Assert.Equal(0, c.arm3.localPosition.z);
        Assert.Equal(-0.5f, c.arm2.localPosition.z);
    }

    [Fact]
    public void MobileCraneDoesNothingWithoutControl()
    {
        MobileCrane c = Crane();
        // With canControl off, the crane must ignore its axes: nothing turns or extends, and the
        // projector stays at the origin.
        c.GetComponent<RCC_CarControllerV3>().canControl = false;
        Run(1);
        Assert.Equal(0, c.body.localEulerAngles.y);
        Assert.Equal(0, c.arm2.localPosition.z);
        Near(new Vector3(0, 0, 0), c.projector.position);
    }

    [Fact]
    public void CraneRodTurnsScalesAndShowsItsRope()
    {
        MobileCran c = Make("CraneRod").AddComponent<MobileCran>();
        c.body = Make("Body").transform;
        c.cranRod = Make("Rod");
        // The rope and the controls both start inactive.
        c.rope = Make("Rope", null, false);
        c.controls = Make("Controls", null, false);
        c.position = Make("RopePoint").transform;
        c.position.position = new Vector3(1, 2, 3);
        c.maxBody = 1;
        c.minrod = 0.9f;
        c.maxrod = 1.1f;
        c.bodycontroll = "RodBody";
        c.RopeTrollycontroll = "RodScale";
        c.ropecontroll = "RodRope";
        CF2Input.SetAxis("RodBody", -1);
        CF2Input.SetAxis("RodScale", 1);
        Run(0.25f);
        // The rope stays hidden while the controls object is inactive.
        Assert.False(c.rope.activeSelf);
        c.controls.SetActive(true);
        Run(0.75f);
        Assert.True(c.rope.activeSelf);
        Near(c.position.position, c.rope.transform.position);
        // The ranges allow a small overshoot. The scale may pass maxrod 1.1 by up to 0.04 here,
        // and fall below minrod 0.9 by up to 0.04 below.
        Assert.InRange(c.body.localEulerAngles.y, 1, 1.3f);
        Assert.InRange(c.cranRod.transform.localScale.y, 1.1f, 1.14f);

        CF2Input.SetAxis("RodScale", -1);
        Run(1);
        Assert.InRange(c.cranRod.transform.localScale.y, 0.86f, 0.9f);
    }

    [Fact]
    public void WheelsSpinOnTheirAxesAndRunnersWalkToTheirTarget()
    {
        WheelMover wheel = Make("Wheel").AddComponent<WheelMover>();
        // Both X and Z are on, with direction minus 1. After one second each of those axes is
        // expected at 200 degrees, and Y stays at 0.
        wheel.X = wheel.Z = true;
        wheel.direction = -1;
        LookRun runner = Make("Runner").AddComponent<LookRun>();
        runner.lookCubes = Make("Target");
        runner.lookCubes.transform.position = new Vector3(0, 0, 10);
        runner.Speed = 4;
        Run(1);
        Assert.Equal(new Vector3(200, 0, 200), wheel.transform.localEulerAngles);
        // At speed 4 for one second the runner is expected to cover 4 of the 10 units toward the
        // target.
        Near(new Vector3(0, 0, 4), runner.transform.position);
    }
}
