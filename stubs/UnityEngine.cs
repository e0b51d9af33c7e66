// Stand-in for the Unity engine: only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class MonoBehaviour : Object
	{
	}

	public class GameObject : Object
	{
		/// <summary>
		/// activeSelf starts false here, whereas a new Unity GameObject starts active.
		/// </summary>
		public bool activeSelf { get; private set; }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("Sound: " + clip.name);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are stored in a key=value text file here, not in Unity's platform store.
		/// </summary>
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values = File.Exists (path) ? File.ReadAllLines (path).Where (line => line.Contains ('=')).Select (line => line.Split ('=')).ToDictionary (pair => pair [0], pair => int.Parse (pair [1])) : new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (path, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Image
	{
		public Sprite sprite;
	}

	public class Text
	{
		public string text;
	}

	public class Button
	{
		public bool interactable;
	}
}
