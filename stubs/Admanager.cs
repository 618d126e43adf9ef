// Stand-in for the ad service: each rewarded video counts as watched to its end.
using UnityEngine;

public class Admanager : MonoBehaviour
{
	public static Admanager Instance;
	private void Awake()
	{
		Instance = this;
	}

	public void Fanbei()
	{
		int.TryParse(PlayerPrefs.GetString("num").TrimStart('X'), out int n);
		PlayerPrefs.SetString("num", "X" + n * 2);
		PlayerPrefs.SetInt("Fanbei", 1);
	}
}
