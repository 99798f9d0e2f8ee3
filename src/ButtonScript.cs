/*
 * Button handlers that drive level props through Animator components and timed coroutines.
 * TrailerOpener starts an unload cycle on animatorTrailer: the trailer opens, sand particles and
 * the sand object appear after 1.5 s, and 5.5 s later the trailer closes and control goes back to
 * the loader. The third cycle also completes the level. openTrailer and closeTrailer work a
 * separate trailerBack animator, either giving control to the bulldozer or pointing the minimap
 * and RCC camera at the trailer. The spray pair switches particles and an animator on and off
 * together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ButtonScript : MonoBehaviour
{
    public GameObject particles;
    public GameObject animator,animatorTrailer;
    public GameObject busparticles;
    [Header("Players")]
    public GameObject Loader,Bulldozer,trailerBack,dummyRollerGreen,dummyRoller,trailer,map,rcc;
    [Header("Buttons")]
    public GameObject btnUnload;
    /// <summary>
    /// Counts only presses that actually opened the trailer, because presses while "Open" is
    /// already set return early.
    /// </summary>
    int countButtonPressed;
    public void spray()
    {
        particles.SetActive(true);
        animator.transform.GetComponent<Animator>().enabled = true;
    }


    public void notspray()
    {
        particles.SetActive(false);
        animator.transform.GetComponent<Animator>().enabled = false;
    }

    public void TrailerOpener()
    {
        animatorTrailer.transform.GetComponent<Animator>().enabled = true;
        // The Animator is enabled before this check, but a second press during a cycle neither
        // counts nor starts another coroutine.
        if (animatorTrailer.transform.GetComponent<Animator>().GetBool("Open")) return;
        animatorTrailer.transform.GetComponent<Animator>().SetBool("Open", true);
        countButtonPressed += 1;
        print(countButtonPressed);
        StartCoroutine(WaitTrailerOpen());
        
    }
    IEnumerator WaitTrailerOpen()
    {
        yield return new WaitForSeconds(1.5f);
        busparticles.SetActive(true);
        truckDetection.SandObj.SetActive(true);
        yield return new WaitForSeconds(5.5f);
        animatorTrailer.transform.GetComponent<Animator>().SetBool("Open", false);
        busparticles.SetActive(false);
        Loader.GetComponent<RCC_CarControllerV3>().canControl = true;
        btnUnload.SetActive(false);
        // On the third cycle, completion comes 1.5 + 5.5 + 6 = 13 s after the press.
        if(countButtonPressed == 3)
        {
            yield return new WaitForSeconds(6f);
            GameManager.Instance.LevelComplete();
        }
    }

    public void openTrailer(){
        trailerBack.GetComponent<Animator>().SetBool("Open", true);
        Bulldozer.GetComponent<RCC_CarControllerV3>().canControl = true;
        dummyRoller.GetComponent<Animator>().enabled = true;
        // The level completes 5 s after the trailer opens, whatever the bulldozer does.
        StartCoroutine(delayComplete());
    }

    IEnumerator delayComplete()
    {
        yield return new WaitForSeconds(5f);
        GameManager.Instance.LevelComplete();
    }

    /// <summary>
    /// Shows busparticles for 3 s after a 1.5 s delay.
    /// </summary>
    IEnumerator delaySand(){
        yield return new WaitForSeconds(1.5f);
        busparticles.SetActive(true);
        yield return new WaitForSeconds(3f);
        busparticles.SetActive(false);
    }

    public void closeTrailer(){
        trailerBack.GetComponent<Animator>().SetBool("Open", false);
        map.GetComponent<bl_MiniMap>().m_Target = trailer;
        // Both the minimap and the RCC camera now follow the trailer instead of the previous
        // vehicle.
        rcc.GetComponent<RCC_Camera>().SetPlayerCar(trailer);
    }

}
