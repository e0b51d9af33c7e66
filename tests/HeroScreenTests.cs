/*
 * xUnit tests that seed PlayerPrefs, open the hero screen through Program.OpenScreen, and check
 * the hero shown, the price text, coins, tutorial and try-panel state. PlayerPrefs is one static
 * store shared by all tests, so each test seeds its keys through Open. Calling OpenScreen again
 * reads back what was saved.
 */
using UnityEngine;
using Xunit;

public class HeroScreenTests
{
	/// <summary>
	/// Each id in locked gets its key set to 0, which the tests treat as locked. Setting the key to
	/// 1 marks the hero unlocked, as at 285, 328 and 372.
	/// </summary>
	static CharacterSystem Open (int coin, int currentId, int tutorialDone, params int[] locked)
	{
		PlayerPrefs.SetInt ("coin", coin);
		PlayerPrefs.SetInt ("currentId", currentId);
		PlayerPrefs.SetInt ("tutorialDone", tutorialDone);
		foreach (int id in locked) {
			// The key is the id as text, so id 5 becomes "5".
			PlayerPrefs.SetInt (id + "", 0);
		}
		return Program.OpenScreen ();
	}

	[Fact]
	public void OpenShowsSavedHeroWithPriceThenName ()
	{
		// Coins 0, current hero 5, tutorial done, hero 5 locked: the button shows the price
		// "5000", and once unlocked it shows the name "WhiteBeard".
		CharacterSystem screen = Open (0, 5, 1, 5);
		Assert.Equal ("Hero 5", screen.characterImage.sprite.name);
		Assert.Equal ("5000", screen.unlockBtnText.text);
		PlayerPrefs.SetInt ("5", 1);
		Assert.Equal ("WhiteBeard", Program.OpenScreen ().unlockBtnText.text);
	}

	[Fact]
	public void BrowseWrapsBothWays ()
	{
		// Starting at maxId 21, Next wraps to 0 and Previous wraps back to 21.
		CharacterSystem screen = Open (0, 21, 1);
		screen.Next ();
		Assert.Equal ("Hero 0", screen.characterImage.sprite.name);
		screen.Previous ();
		Assert.Equal ("Hero 21", screen.characterImage.sprite.name);
	}

	[Fact]
	public void UnlockTakesCoinsOnlyWhenEnough ()
	{
		// 4999 coins is one short of the 5000 price, so nothing changes. Exactly 5000 leaves 0.
		CharacterSystem screen = Open (4999, 5, 1, 5);
		screen.Unlock ();
		Assert.False (screen.HasUnlock (5));
		Assert.Equal (4999, DataScript.coin);
		Assert.True (screen.unlockButton.interactable);
		screen = Open (5000, 5, 1, 5);
		screen.Unlock ();
		Assert.True (Program.OpenScreen ().HasUnlock (5));
		Assert.Equal (0, DataScript.coin);
		Assert.Equal ("WhiteBeard", screen.unlockBtnText.text);
		Assert.False (screen.unlockButton.interactable);
	}

	[Fact]
	public void UnlockAllUnlocksEveryHero ()
	{
		CharacterSystem screen = Open (0, 0, 1, 0, 21);
		screen.UnlockAll ();
		Assert.True (screen.HasUnlock (0) && screen.HasUnlock (21));
	}

	[Fact]
	public void PickedHeroIsPlayableAndKept ()
	{
		CharacterSystem screen = Open (0, 2, 1, 2, 3);
		Assert.False (screen.CanPlay ());
		PlayerPrefs.SetInt ("3", 1);
		screen.Next ();
		Assert.True (screen.CanPlay ());
		screen.SaveCurrentId ();
		Assert.Equal ("Hero 3", Program.OpenScreen ().characterImage.sprite.name);
	}

	[Fact]
	public void HeroesWithoutCaseCost5000AndAreNamedHero ()
	{
		CharacterSystem screen = Open (0, 0, 1);
		Assert.Equal (5000, screen.GetPriceOfChar (22));
		Assert.Equal ("Hero", screen.GetCharName (22));
	}

	[Fact]
	public void TutorialEndsOnUnlockAfterChangingHero ()
	{
		// The first Unlock comes before any hero change, so the tutorial survives it. The second
		// Unlock follows the move to hero 1, so the tutorial ends and the try button then shows
		// for locked hero 2.
		CharacterSystem screen = Open (20000, 0, 0, 0, 1, 2);
		screen.Unlock ();
		screen.Next ();
		Assert.True (TutorialStateMachine.instance.isFirstimePlay);
		Assert.False (screen.tryButton.activeSelf);
		screen.Unlock ();
		screen.Next ();
		Assert.False (TutorialStateMachine.instance.isFirstimePlay);
		Assert.True (screen.tryButton.activeSelf);
		PlayerPrefs.SetInt ("currentId", 2);
		Assert.True (Program.OpenScreen ().tryButton.activeSelf);
	}

	[Fact]
	public void TryLockedHeroThroughRewardVideo ()
	{
		// Hero 1 is locked and the tutorial is done, so the try button shows. Yes closes the panel
		// and sets the reward mode to MODE_TRY_CHAR. Moving back to unlocked hero 0 hides the
		// button.
		CharacterSystem screen = Open (0, 1, 1, 1);
		Assert.True (screen.tryButton.activeSelf);
		screen.TryButtonClick ();
		Assert.True (screen.tryPanel.activeSelf);
		screen.NoClick ();
		Assert.False (screen.tryPanel.activeSelf);
		screen.TryButtonClick ();
		screen.YesClick ();
		Assert.False (screen.tryPanel.activeSelf);
		Assert.Equal (AdmobManager.Instance.MODE_TRY_CHAR, AdmobManager.Instance.currentRewardVideoMode);
		PlayerPrefs.SetInt ("0", 1);
		screen.Previous ();
		Assert.False (screen.tryButton.activeSelf);
	}
}
