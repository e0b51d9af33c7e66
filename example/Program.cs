// Example host: does Unity's part for the hero screen. It builds the scene's objects, calls every
// Awake then every Start, and clicks the CharacterSystem buttons named on standard input.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host lists: names accepted from standard input, and each must be a public parameterless
/// CharacterSystem method, because Main looks it up by that exact name and invokes it.
/// </summary>
public static class Program
{
	static readonly string[] buttons = { "Next", "Previous", "Unlock", "UnlockAll", "CanPlay", "SaveCurrentId", "TryButtonClick", "YesClick", "NoClick" };

	/// <summary>
	/// Builds a screen with 22 sprites (ids 0 through maxId 21) and fresh UI objects. It then runs
	/// every Awake on all scripts before any Start, so each Instance field set in an Awake is
	/// already assigned when a Start runs.
	/// </summary>
	public static CharacterSystem OpenScreen ()
	{
		CharacterSystem screen = new CharacterSystem ();
		screen.maxId = 21;
		screen.sprites = new Sprite [22];
		for (int i = 0; i < screen.sprites.Length; i++) {
			screen.sprites [i] = new Sprite { name = "Hero " + i };
		}
		screen.characterImage = new Image ();
		screen.unlockBtnText = new Text ();
		screen.unlockButton = new Button ();
		screen.tryButton = new GameObject ();
		screen.tryPanel = new GameObject ();
		SoundManager sound = new SoundManager { audioSource = new AudioSource (), clickSound = new AudioClip { name = "click" }, unlockSound = new AudioClip { name = "unlock" } };
		MonoBehaviour[] scripts = { new DataScript (), sound, new TutorialStateMachine (), new AdmobManager (), screen };
		foreach (string message in new[] { "Awake", "Start" }) {
			foreach (MonoBehaviour script in scripts) {
				// Only instance methods that are not public are found, so private Awake and Start
				// are called. The ?. skips scripts without the method, such as DataScript, which
				// has no Start.
				script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, null);
			}
		}
		return screen;
	}

	public static void Main ()
	{
		CharacterSystem screen = OpenScreen ();
		Show (screen, null);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			// Names outside the list are rejected here, so GetMethod below never gets an unknown
			// name.
			if (Array.IndexOf (buttons, line) < 0) {
				Console.WriteLine ("Unknown button: " + line);
			} else if (line == "Unlock" && !screen.unlockButton.interactable) {
				Console.WriteLine ("The unlock button is not interactable");
			} else {
				// Invoke returns null for void methods, so only CanPlay's result adds the
				// "CanPlay:" part to the line.
				Show (screen, typeof (CharacterSystem).GetMethod (line).Invoke (screen, null));
			}
		}
	}

	/// <summary>
	/// Prints one status line per click. An answer of null, as at startup, leaves out the CanPlay
	/// suffix.
	/// </summary>
	static void Show (CharacterSystem screen, object answer)
	{
		Console.WriteLine ("{0} | button: {1}, interactable: {2} | try button: {3} | try panel: {4} | coins: {5}{6}", screen.characterImage.sprite.name, screen.unlockBtnText.text, screen.unlockButton.interactable, screen.tryButton.activeSelf, screen.tryPanel.activeSelf, DataScript.coin, answer == null ? "" : " | CanPlay: " + answer);
	}
}
