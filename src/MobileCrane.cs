/*
 * Each physics step, while the RCC_CarControllerV3 on this object has canControl set, this reads
 * four configurable ControlFreak2 axes. They turn the body in yaw and the boom in pitch within
 * angle limits, telescope the arm through two sections, and change a rope extension value. Angles
 * are mapped to -180..180 before they are compared with the limits. The projector follows position
 * whenever position is assigned.
 */
using UnityEngine;
using ControlFreak2;

public class MobileCrane : MonoBehaviour
{
    [Header("Basic Excvator Controlls")]
    public Transform body;
    public Transform lBow;
    public Transform arm2, arm3;
    public float minBody, maxBody,minLBow, maxLBow,maxArmEx, minArmEx;
    public int StateBody, StateLBow, StateRope, StateArm;
    private float angle;
    [Header("Sounds Settings")]
    public AudioClip bodyClip;
    public AudioSource audBody;
    public GameObject rope;

    private float yAxis;
    public float maxrod, minrod;
    public float currentsize;
    Vector3 rodsize;
    GameObject controls;


    public Transform position;

    public string bodycontroll, LBowRotation, ropecontroll,ArmEx;

    /// <summary>
    /// Amounts added per physics step, not per second. Values set in the inspector replace these
    /// defaults.
    /// </summary>
    public Vector3 speedY = new Vector3(0, 0.4f, 0), speedX = new Vector3(0.4f,0, 0), armspeed = new Vector3(0, 0, 0.01f);
    public float RopeExtensionSpeed;

    public float RopeShortenSpeed;

    private float m_fRopeExtension;
    public Transform projector;

    RCC_CarControllerV3 control;

    void Start(){
        // Must be found here: FixedUpdate reads control every step, so the car controller has to
        // be on this GameObject.
        control = this.GetComponent<RCC_CarControllerV3>();
    }
    void FixedUpdate()
    {
        // Returning before input is read means held controls have no effect while driving control
        // is off.
        if(!control.canControl)
            return;

        if(position){
            projector.position = position.position;
        }
        
        StateBody = (int)CF2Input.GetAxis(bodycontroll);
        StateLBow = (int)CF2Input.GetAxis(LBowRotation);
        StateRope = (int)CF2Input.GetAxis(ropecontroll);
        StateArm = (int)CF2Input.GetAxis(ArmEx);


        switch (StateBody)
        {
            case (1):
                angle = body.transform.localEulerAngles.y;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle < maxBody)
                { body.localEulerAngles += speedY; }
                break;
            case (-1):
                angle = body.transform.localEulerAngles.y;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minBody)
                { body.localEulerAngles -= speedY; }
                break;
        }

        switch (StateLBow)
        {
            case (1):
                // The boom pitches about local X, while the body turns about Y.
                angle = lBow.transform.localEulerAngles.x;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle < maxLBow)
                {
                    lBow.localEulerAngles += speedX;
                }
                break;
            case (-1):
                angle = lBow.transform.localEulerAngles.x;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minLBow)
                {
                    lBow.localEulerAngles -= speedX;
                }
                break;
        }


        switch (StateArm)
        { 
            case (1):
                
                // Extending lowers local z: arm2 moves first until it reaches maxArmEx, and only
                // then does arm3 move. Retracting reverses that order, moving arm3 back first.
                // Example: arm2 at z 0, maxArmEx -2 and armspeed 0.01 gives 200 steps before arm3
                // starts.
                if(arm2.localPosition.z > maxArmEx){
                    arm2.localPosition -= armspeed;
                }else if(arm3.localPosition.z > maxArmEx){
                    arm3.localPosition -= armspeed;
                }
                break;
            case (-1):

                // Retraction stops at minArmEx, so minArmEx sits on the higher-z side and maxArmEx
                // on the lower.
                if(arm3.localPosition.z < minArmEx){
                    arm3.localPosition += armspeed;
                }else if(arm2.localPosition.z < minArmEx){
                    arm2.localPosition += armspeed;
                }
                
                break;
        }

        switch (StateRope)
        {
            case (1):

                m_fRopeExtension += Time.deltaTime * RopeExtensionSpeed;
                break;
            case (-1):
                // The same speed-difference rule applies as for extending: with speeds 3 and 1 the
                // value falls by 2 per second.
                m_fRopeExtension -= Time.deltaTime * (RopeExtensionSpeed - RopeShortenSpeed);


                break;
        }

    }
}
