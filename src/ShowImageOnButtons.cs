/*
 * On Start, shows price in priceText, zeroing it first when pref UnLockAllSoldier is 1; priceText
 * must already be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowImageOnButtons : MonoBehaviour
{
	public int price;
	public Text priceText;
	private void Start()
	{
		ResetPrice();
	}

	public void ResetPrice()
	{
		if (PlayerPrefs.GetInt("UnLockAllSoldier") == 1)
		{
			price = 0;
		}
		priceText.text = price.ToString();
	}
}
