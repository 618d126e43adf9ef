/*
 * On Awake, publishes itself as Instance and sets spawnCount and coinRate to 2 when their pref
 * flag is exactly 1, otherwise 1.
 */
using UnityEngine;

public class NPCSpawner : MonoBehaviour
{
	public static NPCSpawner Instance;
	public GameObject addbutton1;
	public GameObject addbutton2;
	public GameObject vipButton;
	public int spawnCount;
	public int coinRate;
	private void Awake()
	{
		Instance = this;
		InitSpawn();
		InitCoin();
	}

	public void InitSpawn()
	{
		spawnCount = PlayerPrefs.GetInt("AddSpawn") == 1 ? 2 : 1;
	}

	public void InitCoin()
	{
		coinRate = PlayerPrefs.GetInt("AddCoin") == 1 ? 2 : 1;
	}
}
