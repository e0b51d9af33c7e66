/*
 * Keeps the coin balance in a static field loaded from PlayerPrefs in Awake, and reads, writes and
 * saves the chosen hero id and spent coins there.
 */
using UnityEngine;

public class DataScript : MonoBehaviour
{
	public static DataScript Instance;
	public static int coin;

	void Awake ()
	{
		Instance = this;
		coin = PlayerPrefs.GetInt ("coin");
	}

	public int GetCurrentId ()
	{
		return PlayerPrefs.GetInt ("currentId");
	}

	public void SetCurrentId (int id)
	{
		PlayerPrefs.SetInt ("currentId", id);
		PlayerPrefs.Save ();
	}

	public void BuyCharacter (int price)
	{
		coin -= price;
		PlayerPrefs.SetInt ("coin", coin);
		PlayerPrefs.Save ();
	}
}
