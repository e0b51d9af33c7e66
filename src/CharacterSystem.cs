/*
 * Drives a character-selection screen by cycling a shared index through the sprites and showing
 * either the character's name or its coin price on the unlock button. Unlock state lives in
 * PlayerPrefs, keyed by the index as a string with value 1. The selected index is static, is
 * loaded from DataScript at Start and is written back only through SaveCurrentId. A try button,
 * shown for locked characters outside first-time play when a video is loaded, opens a panel whose
 * Yes choice requests a rewarded video.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSystem : MonoBehaviour
{
	/// <summary>
	/// Last valid index, inclusive; sprites needs at least maxId + 1 entries or Next and Previous
	/// index past its end.
	/// </summary>
	public int maxId;
	public Sprite[] sprites;
	public Image characterImage;

	public Text unlockBtnText;
	public Button unlockButton;

	/// <summary>
	/// Assigned in Awake, so it points at the most recently awoken instance.
	/// </summary>
	public static CharacterSystem instance;
	public GameObject tryButton;

	public GameObject tryPanel;

	/// <summary>
	/// Static, so the selection outlives this object; it is persisted only when SaveCurrentId is
	/// called.
	/// </summary>
	public static int currentId = 0;
	public int numChar;
	void Awake ()
	{
		instance = this;
	}
	// Use this for initialization
	void Start ()
	{
		currentId = DataScript.Instance.GetCurrentId ();
		characterImage.sprite = sprites [currentId];
		UpdateUnlockButtonText ();
	}

	public void Next ()
	{
		SoundManager.Instance.MakeClickSound ();
		currentId++;
		// Wraps forward: with maxId 21, stepping past 21 gives 0.
		if (currentId > maxId) {
			currentId = 0;
		}
		characterImage.sprite = sprites [currentId];
		UpdateUnlockButtonText ();
		TutorialStateMachine.instance.ChangeCharacter ();

	}

	public void Previous ()
	{
		SoundManager.Instance.MakeClickSound ();
		currentId--;
		if (currentId < 0) {
			// Wraps backward: stepping below 0 gives maxId.
			currentId = maxId;
		}
		characterImage.sprite = sprites [currentId];
		UpdateUnlockButtonText ();

		TutorialStateMachine.instance.ChangeCharacter ();
	}

	public void UpdateUnlockButtonText ()
	{
		if (HasUnlock (currentId)) {
			unlockBtnText.text = GetCharName (currentId);
			unlockButton.interactable = false;
			// During first-time play the try button's visibility is left as it was, in both
			// branches.
			if (!TutorialStateMachine.instance.isFirstimePlay) {
				tryButton.SetActive (false);
			}
		} else {
			// Shows the price as text, e.g. "3000" for index 0, and enables buying.
			unlockBtnText.text = GetPriceOfChar (currentId) + "";
			unlockButton.interactable = true;
			if (!TutorialStateMachine.instance.isFirstimePlay && AdmobManager.Instance.HasLoadVideo ()) {
				tryButton.SetActive (true);
			}
		}
	}

	//kiểm tra xem nv này đã mở khóa chưa
	public bool HasUnlock (int id)
	{
		string key = id + "";
		// Key is the bare index, e.g. "5"; a missing key reads as 0, so only a stored 1 counts as
		// unlocked.
		if (PlayerPrefs.GetInt (key) == 1) {
			return true;
		}
		return false;
	}

	public void SaveCurrentId ()
	{
		DataScript.Instance.SetCurrentId (currentId);
	}

	public int GetPriceOfChar (int id)
	{
		switch (id) {
			//one piece

		case 0://doflamingo
			return 3000;
		case 1://corcodile
			return 3000;
		case 2://jinbei
			return 3000;
		case 3://buggy
			return 3000;
		case 4://mihawk
			return 3000;
		case 5://whitebeard
			return 5000;
		case 6://moria
			return 5000;
		case 7://blackbeard
			return 5000;
		case 8://kuma
			return 5000;
		case 9://hancock
			return 5000;
		case 10://sabo
			return 5000;
		case 11://marco
			return 10000;
		case 12://frutoja
			return 10000;
		case 13://kid
			return 10000;
		case 14://drake
			return 10000;
		case 15://shanks
			return 10000;
		case 16://shanks red
			return 8000;
			//dragonball
		case 17://resurrection f- gok
			return 12000;
		case 18://toriyama- vegetto
			return 12000;
		case 19://toriyama-future trun
			return 15000;
		case 20://toriyama- son
			return 20000;
		case 21://one piece- enel
		return 5000;
		// Indices outside 0 to 21 cost 5000.
		default:
			return 5000;
		}
	}

	public string GetCharName (int id)
	{
		switch (id) {
			//one piece

		case 0://doflamingo
			return "Doflamingo";
		case 1://corcodile
			return "Corcodine";
		case 2://jinbei
			return "Jinbei";
		case 3://buggy
			return "Buggy";
		case 4://mihawk
			return "Mihawk";
		case 5://whitebeard
			return "WhiteBeard";
		case 6://moria
			return "Moria";
		case 7://blackbeard
			return "BlackBeard";
		case 8://kuma
			return "Kuma";
		case 9://hancock
			return "Hancock";
		case 10://sabo
			return "Sabo";
		case 11://marco
			return "Marco";
		case 12://frutoja
			return "Frutoja";
		case 13://kid
			return "Kid";
		case 14://drake
			return "X-Drake";
		case 15://shanks
			return "Shanks";
		case 16://shanks red
			return "Shanks";
			//dragonball
		case 17://resurrection f- gok
			return "SSJ4-Gok";
		case 18://toriyama- vegetto
			return "Veg-SSJ4";
		case 19://toriyama-future trun
			return "Future Trunks";
		case 20://toriyama- son
			return "Blue SSJ";
		case 21://Enel
			return "Enel";
		default:
			// Indices outside 0 to 21 get this fallback name.
			return "Hero";
		}
	}

	public bool CanPlay ()
	{
		if (HasUnlock (currentId)) {
				return true;
		}
		return false;
	}

	public void Unlock ()
	{
		string key = currentId + "";
		// Only when coins cover the price is the flag stored and the price deducted; otherwise
		// only the click sound plays.
		if (DataScript.coin >= GetPriceOfChar (currentId)) {
			PlayerPrefs.SetInt (key, 1);
			PlayerPrefs.Save ();
			DataScript.Instance.BuyCharacter (GetPriceOfChar (currentId));

			SoundManager.Instance.MakeUnlockSound ();
		
			UpdateUnlockButtonText ();
			TutorialStateMachine.instance.UnlockBtnClick ();
			tryButton.SetActive (false);
		} else {
			SoundManager.Instance.MakeClickSound ();
		}
	}

	public void UnlockAll ()
	{
		// Inclusive bound marks every index from 0 through maxId as unlocked without touching
		// coins.
		for (int i = 0; i <= maxId; i++) {
			PlayerPrefs.SetInt (i + "", 1);
		}
		PlayerPrefs.Save ();
	}

	public void TryButtonClick ()
	{
		Debug.Log ("ID: " + currentId);
		tryPanel.SetActive (true);
	}

	public void YesClick ()
	{
		tryPanel.SetActive (false);
		// Tags the rewarded video with the try-character mode before it is shown.
		AdmobManager.Instance.currentRewardVideoMode = AdmobManager.Instance.MODE_TRY_CHAR;
		AdmobManager.Instance.ShowRewardVideo ();
	}

	public void NoClick ()
	{
		tryPanel.SetActive (false);
	}
}
