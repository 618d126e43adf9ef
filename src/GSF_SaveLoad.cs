/*
 * Loading replaces SaveData.Instance from the "Gems" pref; saving writes Instance.Gems back there.
 */
using UnityEngine;

public static class GSF_SaveLoad
{
	public static void LoadProgress()
	{
		SaveData.Instance = new SaveData { Gems = PlayerPrefs.GetInt("Gems") };
	}

	public static void SaveProgress()
	{
		PlayerPrefs.SetInt("Gems", SaveData.Instance.Gems);
	}
}
