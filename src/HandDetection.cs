/*
 * Handles a hand collider touching this object: the trigger switches off so it fires once, the
 * look changes for levels 4 and 5, and the object leaves its parent group. The last child to leave
 * shows a message, waits four seconds, then reports the level complete.
 */
using System.Collections.Generic;
using UnityEngine;

public class HandDetection : MonoBehaviour
{
    public Material roadTexture;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Hand"))
        {
            transform.GetComponent<BoxCollider>().enabled = false;
            if (Preferences.Instance.Level == 4)
            {
                transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
                transform.GetComponent<MeshRenderer>().enabled = true;
            }

            if (Preferences.Instance.Level == 5)
            {
                transform.GetComponent<MeshRenderer>().material = roadTexture;
            }
            // This is checked before reparenting, so a count of 1 means this is the group's last
            // remaining object.
            if (transform.parent.childCount == 1)
            {
                StartCoroutine(gameCompleteDelay());
            }
            transform.parent = transform.parent.parent;
        }
    }

    System.Collections.IEnumerator gameCompleteDelay()
    {

        if (Preferences.Instance.Level == 4)
        {
           DialogBox.enableDialogBox("Good work! You have smoothen the road area");
        }

        if (Preferences.Instance.Level == 5)
        {
           DialogBox.enableDialogBox("Contratulations! You have made the road");
        }
        yield return new WaitForSeconds(4);
        DialogBox.disableDialogBox();
        GameManager.Instance.LevelComplete();
    }


}
