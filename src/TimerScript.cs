/*
 * Counts totalTime down by the frame time every frame, shows the rounded seconds, and calls
 * GameManager.Instance.GameOver once the value is below zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimerScript : MonoBehaviour
{
    public Text timerText;
    public float totalTime = 300;

    void Update()
    {
        totalTime -= Time.deltaTime;
        timerText.text = Mathf.Round(totalTime).ToString();


        if (totalTime < 0)
        {
            
            GameManager.Instance.GameOver();
            return;
        }
    }


}
