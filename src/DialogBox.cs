/*
 * Exposes one dialog box through static methods, using references copied from the inspector in
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class DialogBox : MonoBehaviour {

	public GameObject dialogBoxAssign;
	public Text dialogBoxTextAssign;

	public static GameObject dialogBox;
	public static Text dialogBoxText;

	// Use this for initialization
	void Start () 
	{
		dialogBox = dialogBoxAssign;
		dialogBoxText = dialogBoxTextAssign;
	}

	public static void enableDialogBox(string Text)
	{
		dialogBox.SetActive (true);
		dialogBoxText.text = Text;
		// PrintMessage reads the text just set, clears it and types it out letter by letter.
		dialogBoxText.GetComponent<AutoType2> ().PrintMessage();
	}

	public static void disableDialogBox()
	{
		dialogBox.SetActive (false);
	}


}
