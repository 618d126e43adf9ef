/*
 * Publishes itself as the static Instance on Awake; vipButton is assigned from outside.
 */
using UnityEngine;

public class GSF_PlayerSelection : MonoBehaviour
{
	public static GSF_PlayerSelection Instance;
	public GameObject vipButton;
	private void Awake()
	{
		Instance = this;
	}
}
