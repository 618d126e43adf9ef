/*
 * On Awake, publishes itself as Instance, loads saved gems into SaveData, then hands off to
 * AndroidPermissionsUsage.
 */
using UnityEngine;

public class GSF_MainMenu : MonoBehaviour
{
	public static GSF_MainMenu Instance;
	public GameObject sandBoxLock;
	public GameObject vipButton;
	private void Awake()
	{
		Instance = this;
		GSF_SaveLoad.LoadProgress();
		AndroidPermissionsUsage.Instance.InitiatePermissionsUsage();
	}
}
