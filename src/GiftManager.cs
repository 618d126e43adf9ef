/*
 * Grants in-game rewards for a purchase identified by a string index, saving flags in PlayerPrefs
 * and updating whichever scene singletons exist at that moment. Only the first instance is kept
 * across scene loads. Coin packs start a coroutine that waits for SaveData.Instance, adds to Gems
 * and saves. The other indexes set unlock flags, raise the VIP count and hide the matching
 * buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GiftManager : MonoBehaviour
{
	public static GiftManager Instance;
	private void Awake()
	{
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			// The whole GameObject is destroyed, not just this component, so a duplicate placed in
			// a later scene leaves nothing behind.
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Indexes "1" to "6" add 60, 150, 280, 800, 1800 or 5500 Gems. Any unmatched index does
	/// nothing.
	/// </summary>
	public void PaySuccess(string index)
	{
		switch (index)
		{
			case "1":
				StartCoroutine(AddCoin(60));
				break;
			case "2":
				StartCoroutine(AddCoin(150));
				break;
			case "3":
				StartCoroutine(AddCoin(280));
				break;
			case "4":
				StartCoroutine(AddCoin(800));
				break;
			case "5":
				StartCoroutine(AddCoin(1800));
				break;
			case "6":
				StartCoroutine(AddCoin(5500));
				break;
			case "7":
				PlayerPrefs.SetInt("SandBox", 1);
				// Each single unlock raises VIP by one, for example from 0 to 1.
				PlayerPrefs.SetInt("VIP", PlayerPrefs.GetInt("VIP") + 1);
				if (GSF_MainMenu.Instance != null)
				{
					GSF_MainMenu.Instance.sandBoxLock.SetActive(false);
				}
				break;
			case "8":
				PlayerPrefs.SetInt("UnLockAllSoldier", 1);
				PlayerPrefs.SetInt("VIP", PlayerPrefs.GetInt("VIP") + 1);
				// Resets prices on every ShowImageOnButtons already loaded, so the unlock shows
				// without reloading the scene.
				ShowImageOnButtons[] arr = FindObjectsOfType<ShowImageOnButtons>();
				for (int i = 0; i < arr.Length; i++)
				{
					arr[i].ResetPrice();
				}
				break;
			case "9":
				PlayerPrefs.SetInt("AddSpawn", 1);
				PlayerPrefs.SetInt("VIP", PlayerPrefs.GetInt("VIP") + 1);
				if (NPCSpawner.Instance != null)
				{
					NPCSpawner.Instance.InitSpawn();
					NPCSpawner.Instance.addbutton1.SetActive(false);
				}
				break;
			case "10":
				PlayerPrefs.SetInt("AddCoin", 1);
				PlayerPrefs.SetInt("VIP", PlayerPrefs.GetInt("VIP") + 1);
				if (NPCSpawner.Instance != null)
				{
					NPCSpawner.Instance.InitCoin();
					NPCSpawner.Instance.addbutton2.SetActive(false);
				}
				break;
			case "11":
				// Sets VIP straight to 5 and then applies the unlocks of "7" to "10" without their
				// separate increments.
				PlayerPrefs.SetInt("VIP", 5);
				if (GSF_MainMenu.Instance != null)
				{
					GSF_MainMenu.Instance.vipButton.SetActive(false);
				}
				if (NPCSpawner.Instance != null)
				{
					NPCSpawner.Instance.vipButton.SetActive(false);
				}
				if (GSF_PlayerSelection.Instance != null)
				{
					GSF_PlayerSelection.Instance.vipButton.SetActive(false);
				}
				PlayerPrefs.SetInt("SandBox", 1);
				if (GSF_MainMenu.Instance != null)
				{
					GSF_MainMenu.Instance.sandBoxLock.SetActive(false);
				}
				PlayerPrefs.SetInt("UnLockAllSoldier", 1);
				ShowImageOnButtons[] arr1 = FindObjectsOfType<ShowImageOnButtons>();
				for (int i = 0; i < arr1.Length; i++)
				{
					arr1[i].ResetPrice();
				}
				PlayerPrefs.SetInt("AddSpawn", 1);
				if (NPCSpawner.Instance != null)
				{
					NPCSpawner.Instance.InitSpawn();
					NPCSpawner.Instance.addbutton1.SetActive(false);
				}
				PlayerPrefs.SetInt("AddCoin", 1);
				if (NPCSpawner.Instance != null)
				{
					NPCSpawner.Instance.InitCoin();
					NPCSpawner.Instance.addbutton2.SetActive(false);
				}
				break;
			case "12":
				PlayerPrefs.SetInt("Guanka",1);
				break;
		}
	}
	IEnumerator AddCoin(int coins)
	{
		// Polls once per frame until SaveData exists. The coroutine runs on this persistent
		// object, so a scene change does not stop it.
		while (SaveData.Instance == null)
		{
			yield return null;
		}
		
		SaveData.Instance.Gems += coins;
		// Saves right after adding, so the granted Gems are persisted.
		GSF_SaveLoad.SaveProgress();
	}
}
