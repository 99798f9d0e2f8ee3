/*
 * Each physics step, this reads four ControlFreak2 axes and rotates the excavator's body, boom
 * (lBow), arm and hand, each within its own angle limits. Euler angles come from Unity as 0–360
 * and are mapped to -180..180 before they are compared. When an object tagged PickAble collides
 * while handObj is tagged Hand, the object is attached to the hand and the hand's collider is
 * turned off for 5 s. The projector is moved onto pos each step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

public class ExcavatorControl : MonoBehaviour
{
    [Header("Basic Excvator Controlls")]
    public Transform body;
    public Transform lBow, arm, hand;
    /// <summary>
    /// Limits are signed degrees in -180..180. The body is checked on local Y; lBow, arm and hand
    /// are checked on local Z.
    /// </summary>
    public float minBody, maxBody;
    public float minLBow, maxLBow;
    public float minArm, maxArm;
    public float minHand, maxHand;
    /// <summary>
    /// Overwritten every FixedUpdate with the truncated axis value, so only -1, 0 or 1 select a
    /// case.
    /// </summary>
    public int StateBody, StateLBow, StateArm, StateHand;
    private float angle;
    [Header("Sounds Settings")]
    public AudioClip bodyClip;
    public AudioSource audBody;

    [Header("Hand Controlls")]
    public GameObject handObj;
    public Transform objPosition;
    public Transform pickParent;
    public GameObject pickObject;
    public Transform projector;
    public Transform pos;

    /// <summary>
    /// value is added once per physics step to the boom, arm and hand (doubled for the hand);
    /// bodyvalue does the same for the body. The speed therefore scales with the fixed step rate: a
    /// z of 0.5 at 50 steps/s turns 25°/s.
    /// </summary>
    public Vector3 value;
    public Vector3 bodyvalue;


    void OnCollisionEnter(Collision other)
    {
        // Both tags must match, so contact while handObj has another tag picks nothing up.
        if (other.gameObject.tag == "PickAble" && handObj.tag == "Hand")
        {
            pickObject = other.gameObject;
            PickObject();
            StartCoroutine(EnableCollider());
        }
    }

    void PickObject()
    {
        // EnableCollider turns this back on after 5 s.
        hand.GetComponent<BoxCollider>().enabled = false;
        // Without a Rigidbody, the object moves as a child of handObj instead of being simulated.
        Destroy(pickObject.GetComponent<Rigidbody>());
        pickObject.transform.parent = handObj.transform;
        pickObject.transform.position = objPosition.transform.position;
    }

    IEnumerator EnableCollider()
    {
        yield return new WaitForSeconds(5);
        hand.GetComponent<BoxCollider>().enabled = true;
    }

    void FixedUpdate()
    {
        if (projector && pos)
            projector.position = pos.position;


        // Casting to int truncates toward zero: 0.99 becomes 0, so a joint moves only at full
        // deflection.
        StateBody = (int)CF2Input.GetAxis("ExcvatorBody");
        StateLBow = (int)CF2Input.GetAxis("ExcvatorArm");
        StateArm = (int)CF2Input.GetAxis("ExcvatorForeArm");
        StateHand = (int)CF2Input.GetAxis("ExcvatorHand");


        switch (StateBody)
        {
            case (1):
                angle = body.transform.localEulerAngles.y;
                // Example: 350 becomes -10, so a minBody of -30 can be compared across zero.
                angle = angle > 180 ? angle - 360 : angle;
                // The check comes before the add, so the body can pass maxBody by up to one
                // bodyvalue step.
                if (angle < maxBody)
                { body.localEulerAngles += bodyvalue; }
                break;
            case (-1):
                angle = body.transform.localEulerAngles.y;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minBody)
                { body.localEulerAngles -= bodyvalue; }
                break;

        }

        switch (StateLBow)
        { 
            case (1):
                angle = lBow.transform.localEulerAngles.z;
                angle = angle > 180 ? angle - 360 : angle;
                // When the boom reaches maxLBow, the same input keeps going into the arm up to
                // maxArm. The -1 case falls back to the arm at minLBow in the same way.
                if (angle < maxLBow)
                {
                    lBow.localEulerAngles += value;
                    
                }
                else
                {
                    angle = arm.transform.localEulerAngles.z;
                    angle = angle > 180 ? angle - 360 : angle;
                    if (angle < maxArm)
                    { arm.localEulerAngles += value; }
                }
 
                break;
            case (-1):
                angle = lBow.transform.localEulerAngles.z;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minLBow)
                {
                    
                    lBow.localEulerAngles -= value;
                }
                else
                {
                    angle = arm.transform.localEulerAngles.z;
                    angle = angle > 180 ? angle - 360 : angle;
                    if (angle > minArm)
                    { arm.localEulerAngles -= value; }
                }
 

                break;
        }

       

        switch (StateArm)
        { 
            case (1):
                angle = arm.transform.localEulerAngles.z;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle < maxArm)
                { arm.localEulerAngles += value; }
                break;
            case (-1):
                angle = arm.transform.localEulerAngles.z;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minArm)
                { arm.localEulerAngles -= value; }
                break;
        }


        switch (StateHand)
        { 
            case (1):
                angle = hand.transform.localEulerAngles.z;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle < maxHand)
                {
            
                    // The hand turns at twice the boom and arm rate.
                    hand.localEulerAngles += value * 2;
                }
                break;
            case (-1): 
                angle = hand.transform.localEulerAngles.z;
                angle = angle > 180 ? angle - 360 : angle;
                if (angle > minHand)
                {
              
                    hand.localEulerAngles -= value * 2;
                }
                break;
        }


    }
}
