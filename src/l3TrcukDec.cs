/*
 * When the player's vehicle enters this trigger, this marker hides, the vehicle loses control and
 * freezes, and it snaps to this object's position and rotation. A congratulation dialog then shows
 * for five seconds, while the open button is enabled and stays on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class l3TrcukDec : MonoBehaviour
{
    public GameObject buttonOpen;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            transform.GetComponent<MeshRenderer>().enabled = false;
            other.transform.GetComponent<RCC_CarControllerV3>().canControl = false;
            other.transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            other.transform.position = transform.position;
            other.transform.rotation = transform.rotation;
            StartCoroutine(DialogWait());

        }

    }

    IEnumerator DialogWait()
    {
        DialogBox.enableDialogBox("Contratulations! You have delivered road roller");
        buttonOpen.SetActive(true);
        yield return new WaitForSeconds(5);
        DialogBox.disableDialogBox();
    }
}
