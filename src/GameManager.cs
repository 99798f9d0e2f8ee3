/*
 * Holds the level's two end panels and a static handle set in Awake. LevelComplete shows its panel
 * and raises the saved unlock count to reach the next level, and GameOver shows the other panel.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    [Header("Panels")]
    public GameObject panelLevelComplete;
    public GameObject panelGameOver;

    void Awake()
    {
        // The latest GameManager to run Awake replaces any earlier one as Instance.
        Instance = this;
    }

    public void LevelComplete()
    {
        panelLevelComplete.SetActive(true);
        // LevelUnlock counts open levels, so Level + 1 opens the next one.
        if (Preferences.Instance.LevelUnlock < Preferences.Instance.Level + 1)
            Preferences.Instance.LevelUnlock = Preferences.Instance.Level + 1;
    }

    public void GameOver()
    {
        panelGameOver.SetActive(true);
    }
}
