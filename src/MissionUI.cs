/*
 * Shows the current level's briefing, taken from missions at index Level minus one; reopening it
 * pauses time and closing it resumes time.
 */
using UnityEngine;
using UnityEngine.UI;
public class MissionUI : MonoBehaviour {


	public Text txtMission;
	public GameObject panelMission;

	public string[] missions;

	// Use this for initialization
	void Start () {
		panelMission.SetActive (true);
		txtMission.text = missions [Preferences.Instance.Level - 1];
	}

	public void btnCloseBriefing()
	{
		Time.timeScale = 1f;
		panelMission.SetActive (false);
	}

	public void btnOpenBriefing()
	{
		Time.timeScale = 0f;
		panelMission.SetActive (true);
	}
	
}
