/*
 * Runs the first-play tutorial while the saved tutorialDone value is 0. An unlock click after a
 * hero change ends it and saves tutorialDone as 1.
 */
using UnityEngine;

public class TutorialStateMachine : MonoBehaviour
{
	public static TutorialStateMachine instance;
	public bool isFirstimePlay;
	bool characterChanged;

	void Awake ()
	{
		instance = this;
		isFirstimePlay = PlayerPrefs.GetInt ("tutorialDone") == 0;
	}

	public void ChangeCharacter ()
	{
		if (isFirstimePlay) {
			characterChanged = true;
		}
	}

	public void UnlockBtnClick ()
	{
		if (characterChanged && isFirstimePlay) {
			isFirstimePlay = false;
			PlayerPrefs.SetInt ("tutorialDone", 1);
			PlayerPrefs.Save ();
		}
	}
}
