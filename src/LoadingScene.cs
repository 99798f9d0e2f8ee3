/*
 * Restores normal time scale, then immediately loads the gameplay scene.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour
{

    private void Start()
    {
        Time.timeScale = 1;
        Application.LoadLevel("GamePlay");
    }
}
