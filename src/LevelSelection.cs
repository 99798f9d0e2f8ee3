/*
 * Sets up the level selection screen. Buttons up to the unlocked count are enabled with their lock
 * icon hidden, and the rest stay disabled and show a lock sprite. Choosing a level stores its
 * number and then loads the loading scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class LevelSelection : MonoBehaviour {

	public AudioClip BtnClickClip;
	AudioSource srcBtnClick;

	public GameObject promoIcon;
	public Button[] levels;
	public Sprite lockSprite;

	[Header ("Multiple lock sprites")]
	public bool multipleLocks;
	public Sprite[] multipleLockSprite;
	void Start () {
		InitializeLevelSelection ();
	}

	public void InitializeLevelSelection()
	{
		srcBtnClick = gameObject.AddComponent<AudioSource> ();
		Time.timeScale = 1f;

		// Check for all levels unlocked
		if (Preferences.Instance.UnlocAllLevels == 1) {
			// Buying all levels raises the unlocked count to the number of buttons, so the loop
			// below opens every one.
			Preferences.Instance.LevelUnlock = levels.Length;
		}

		for (int i = 0; i < levels.Length; i++) {
			// LevelUnlock is a count, so index i is open when i < LevelUnlock; for example,
			// LevelUnlock 3 opens buttons 0, 1 and 2.
			if (i <= Preferences.Instance.LevelUnlock - 1) {
				levels [i].enabled = true;
				levels [i].transform.Find ("lock").gameObject.SetActive (false);
			} else {
				levels [i].enabled = false;

				if (multipleLocks) {
					// multipleLockSprite needs an entry at every locked index.
					levels [i].transform.Find ("lock").GetComponent<Image> ().sprite = multipleLockSprite [i];
				}
				else{
					levels [i].transform.Find ("lock").GetComponent<Image> ().sprite = lockSprite;
				}
			}
		}

		if (Preferences.Instance.RemoveAds == 0) {
			promoIcon.SetActive (true);
			AvalonSdk.Instance.ShowSequence (0);
		}
	}


	public void btn_back()
	{
		Application.LoadLevel ("MainMenu");
	}

	public void btnSelectLevel(int levelNum)
	{
		startDialog ();
		Preferences.Instance.Level = levelNum;
		Application.LoadLevel ("LoadingScene");
	}

	IEnumerator LoadLoading()
	{
		yield return new WaitForSeconds (5f);
		Application.LoadLevel ("LoadingScene");
	}


	public static void startDialog()
	{
	}
		

	public void unlockAllLevelsFunc(int id)
	{
		InAppController.Instance.BuyInAppProduct (id);
	}

}
