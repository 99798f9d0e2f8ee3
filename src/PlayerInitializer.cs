/*
 * Configures the scene once in Start from Preferences.Instance.Level: it activates that level's
 * vehicle, points the minimap and RCC camera at it and hides scenery that early levels do not use.
 * The if blocks are independent and all run in order, so one level can match several; level 3, for
 * example, hides otherObj, envObj and roadObj, then activates PortTerrian. Level 8 also starts a
 * coroutine that later swaps from a cutscene camera to the crane hook.
 */
using UnityEngine;
using System.Collections;

public class PlayerInitializer : MonoBehaviour
{

    [Header("Maps")]
    public GameObject Map;

    [Header("Cameras")]
    public GameObject camRCC;
    public GameObject camL8;

    [Header("Players")]
    public GameObject Loader;
    public GameObject Bulldozer;
    public GameObject RoadMaker;
    public GameObject Crane;
    public GameObject playerCrane;
    public GameObject craneControls;
    public GameObject cf2Controls;
    public GameObject l3Truck;

    [Header("GameObjects")]
    public GameObject PortTerrian;
    public GameObject craneOne;
    public GameObject craneHook;
    public GameObject hookableContainer;
    public GameObject shipContainer;
    public GameObject hookableContainerDummy;
    public GameObject envObj;
    public GameObject otherObj;
    public GameObject roadObj;

    private void Start()
    {
        // Level 2 uses the loader, placed at a fixed local position and turned -90 degrees about
        // Y.
        if (Preferences.Instance.Level == 2)
        {
            Loader.SetActive(true);
            Map.GetComponent<bl_MiniMap>().m_Target = Loader;
            camRCC.GetComponent<RCC_Camera>().SetPlayerCar(Loader);
            Loader.transform.localPosition = new Vector3(209.4113f, 185.2829f, -276.8927f);
            Loader.transform.localRotation = Quaternion.Euler(new Vector3(0, -90, 0));
        }
        if (Preferences.Instance.Level == 4)
        {
            PortTerrian.SetActive(true);
            Bulldozer.SetActive(true);
            Map.GetComponent<bl_MiniMap>().m_Target = Bulldozer;
            camRCC.GetComponent<RCC_Camera>().SetPlayerCar(Bulldozer);
        }
        if (Preferences.Instance.Level == 5)
        {
            PortTerrian.SetActive(true);
            RoadMaker.SetActive(true);
            Map.GetComponent<bl_MiniMap>().m_Target = RoadMaker;
            camRCC.GetComponent<RCC_Camera>().SetPlayerCar(RoadMaker);
        }

        // All crane levels share this object; levels 8 and 10 then move playerCrane to their own
        // start points.
        if (Preferences.Instance.Level == 6 ||
            Preferences.Instance.Level == 8 ||
            Preferences.Instance.Level == 9 ||
            Preferences.Instance.Level == 10)
        {
            Crane.SetActive(true);
        }

        // Level 8 opens on camL8 with camRCC off; cutSceneCamShifting later reverses this.
        if (Preferences.Instance.Level == 8)
        {
            camRCC.SetActive(false);
            camL8.SetActive(true);
            craneOne.SetActive(false);
            playerCrane.transform.localPosition = new Vector3(96.9f, 184.8f, -36.1f);
            playerCrane.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            StartCoroutine(cutSceneCamShifting());
        }

        // Level 10 has no cutscene and hands the camera and crane controls to the hook at once.
        if (Preferences.Instance.Level == 10)
        {
            playerCrane.transform.localPosition = new Vector3(146.6f, 184.8f, -55.2f);
            playerCrane.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            camRCC.GetComponent<RCC_Camera>().SetPlayerCar(craneHook);
            craneControls.SetActive(true);
            cf2Controls.SetActive(false);
        }

        // Levels below 4 hide extra scenery and levels below 6 also hide roads, so level 5 keeps
        // scenery but loses roads.
        if (Preferences.Instance.Level < 4)
        {
            otherObj.SetActive(false);
            envObj.SetActive(false);
        }

        if (Preferences.Instance.Level < 6)
        {
            roadObj.SetActive(false);
        }

        if (Preferences.Instance.Level == 3)
        {
            PortTerrian.SetActive(true);
            l3Truck.SetActive(true);
            l3Truck.GetComponent<RCC_CarControllerV3>().canControl = true;
            Map.GetComponent<bl_MiniMap>().m_Target = l3Truck;
            camRCC.GetComponent<RCC_Camera>().SetPlayerCar(l3Truck);
        }

        // Only levels below 3 turn PortTerrian off, so the activation for level 3 above stands.
        if (Preferences.Instance.Level < 3)
        {
            PortTerrian.SetActive(false);
        }
    }
    /// <summary>
    /// Waits 13 seconds of scaled game time, then ends the level 8 cutscene: back to camRCC, crane
    /// controls shown, the ship container swapped for the hookable one and its dummy, and the
    /// camera aimed at the hook.
    /// </summary>
    IEnumerator cutSceneCamShifting()
    {
        yield return new WaitForSeconds(13);
        camL8.SetActive(false);
        camRCC.SetActive(true);
        craneControls.SetActive(true);
        cf2Controls.SetActive(false);
        hookableContainer.SetActive(true);
		hookableContainerDummy.SetActive (true);
        shipContainer.SetActive(false);
        camRCC.GetComponent<RCC_Camera>().SetPlayerCar(craneHook);
    }

}
