using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AutoType2 : MonoBehaviour
{
	/* used to play a sound as each letter is typed */
	public AudioClip sound;
	
	/* seconds to wait between each letter, on top of one frame per letter */
	public float letterPause = 0.2f;
	
	/* store the message and text component that is going to be typed */
	private string message;
	private Text txtStory;
	
	// Use this for initialization
	void Start ()
	{
		if (message == null)
			PrintMessage();
	}

	public void PrintMessage ()
	{	
		txtStory = GetComponent<Text> ();
		
		/* keep the message in memory */
		message = txtStory.text;
		/* clear the content of the message to show */
		txtStory.text = "";
		
		StartCoroutine(TypeText());
	}

	
	/* show an array of letters to type-write on the screen */
	IEnumerator TypeText() {
		foreach (char letter in message.ToCharArray()) {
		txtStory.text += letter;
		if (sound)
			GetComponent<AudioSource>().PlayOneShot(sound);
		
			yield return 0;
			
			yield return new WaitForSeconds (letterPause);
		}
		yield return new WaitForSeconds(3.5f);
		this.transform.parent.gameObject.SetActive (false);
		
	}
}
