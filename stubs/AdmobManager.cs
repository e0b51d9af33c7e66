// Stand-in for the ad service's wrapper: a reward video is always loaded, and showing one only prints it.
using UnityEngine;

public class AdmobManager : MonoBehaviour
{
	public static AdmobManager Instance;
	public int MODE_TRY_CHAR = 1;
	public int currentRewardVideoMode;

	void Awake ()
	{
		Instance = this;
	}

	public bool HasLoadVideo ()
	{
		return true;
	}

	public void ShowRewardVideo ()
	{
		Debug.Log ("Reward video shown, mode " + currentRewardVideoMode);
	}
}
