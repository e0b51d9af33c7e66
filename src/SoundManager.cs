/*
 * Plays the click and unlock clips as one-shots through one AudioSource, reached by other scripts
 * through the static Instance set in Awake.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;
	public AudioSource audioSource;
	public AudioClip clickSound;
	public AudioClip unlockSound;

	void Awake ()
	{
		Instance = this;
	}

	public void MakeClickSound ()
	{
		audioSource.PlayOneShot (clickSound);
	}

	public void MakeUnlockSound ()
	{
		audioSource.PlayOneShot (unlockSound);
	}
}
