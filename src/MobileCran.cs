/*
 * Each physics step, this reads three configurable ControlFreak2 axes. They turn the crane body
 * within minBody..maxBody, lengthen or shorten cranRod by scaling local Y within minrod..maxrod,
 * and add to or take from the rope extension value. The rope is switched on while the controls
 * object is active, and it is moved onto position every step.
 */
using UnityEngine;
using ControlFreak2;

public class MobileCran : MonoBehaviour
{
    [Header("Basic Excvator Controlls")]
    public Transform body;
    public Transform lBow;
    public float minBody, maxBody;
    public float minLBow, maxLBow;
    public int StateBody, StateLBow, StateRope;
    private float angle;
    [Header("Sounds Settings")]
    public AudioClip bodyClip;
    public AudioSource audBody;
    public GameObject cranRod;
    public GameObject rope;

    private float yAxis;
    public float maxrod, minrod;
    public float currentsize;
    Vector3 rodsize;
    public GameObject controls;


    public Transform position;

    /// <summary>
    /// Axis names passed to CF2Input.GetAxis; each must match an axis defined in Control Freak.
    /// </summary>
    public string bodycontroll, RopeTrollycontroll, ropecontroll;

    public float RopeExtensionSpeed;


    public float RopeShortenSpeed;

    private float m_fRopeExtension;

    void Start()
    {

        rodsize = cranRod.transform.localScale;

    }

    void FixedUpdate()
    {
        // The rope is only ever switched on here: an active rope skips this block, so this code
        // never turns it off.
        if (!rope.activeInHierarchy)
        {
            if (controls.activeInHierarchy)
            {

                rope.SetActive(true);
            }
            else
            {

                rope.SetActive(false);
            }

        }


        StateBody = (int)CF2Input.GetAxis(bodycontroll);
        StateLBow = (int)CF2Input.GetAxis(RopeTrollycontroll);
        StateRope = (int)CF2Input.GetAxis(ropecontroll);

        rope.transform.position = position.transform.position;


        // Negating the axis reverses the direction, so an input of +1 takes case -1 and turns the
        // body by -0.4° per step.
        switch (-StateBody)
        {
            case (1):
                angle = body.transform.localEulerAngles.y;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle < maxBody)
                { body.localEulerAngles += new Vector3(0, 0.4f, 0); }
                break;
            case (-1):
                angle = body.transform.localEulerAngles.y;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minBody)
                { body.localEulerAngles -= new Vector3(0, 0.4f, 0); }
                break;

        }

        switch (StateLBow)
        {
            case (1):
                currentsize = cranRod.transform.localScale.y;
                // The check comes before the add, so the scale can pass maxrod by up to 0.04. From
                // 1 to 3 takes 50 steps.
                if (currentsize < maxrod)
                {
                    cranRod.transform.localScale = cranRod.transform.localScale + new Vector3(0, 0.04f, 0);

                }

                break;
            case (-1):
                currentsize = cranRod.transform.localScale.y;
                if (currentsize > minrod)
                {
                    cranRod.transform.localScale = cranRod.transform.localScale - new Vector3(0, 0.04f, 0);

                }
                break;


        }

        switch (StateRope)
        {
            case (1):

                // Time.deltaTime inside FixedUpdate is the fixed step, so RopeExtensionSpeed is in
                // units per second.
                m_fRopeExtension += Time.deltaTime * RopeExtensionSpeed;
                break;
            case (-1):
                // Shortening uses the difference of the two speeds. With 3 and 1 the value falls
                // by 2 per second; with equal speeds it does not change.
                m_fRopeExtension -= Time.deltaTime * (RopeExtensionSpeed - RopeShortenSpeed);


                break;
        }

    }
}
