// Plays Unity's part: lays out the scene's objects, runs its frames and taps for the player.
using UnityEngine;
using UnityEngine.UI;

new GameObject().AddComponent<GiftManager>();
var menu = new GameObject().AddComponent<GSF_MainMenu>();
menu.sandBoxLock = new GameObject();
menu.vipButton = new GameObject();
new GameObject().AddComponent<Admanager>();
var shop = new GameObject().AddComponent<Shop>();
var level = new GameObject();
// The level button starts locked; the final log reports whether a purchase opened it.
level.AddComponent<Button>().interactable = false;
shop.Sss = new[] { level };
shop.ccc = new GameObject();
shop.vvv = new GameObject();
var panel = new GameObject().AddComponent<RewardPanel>();
panel.Ling = new GameObject();
panel.Dian = new GameObject();
panel.gold = new GameObject().AddComponent<Text>();
// One frame runs each component's Start before the arguments go to the shop as item ids.
Engine.Update(1);
foreach (var item in args)
	shop.mai(item);
// The reward string is stored before the tick, as the tests expect X40 to come back as X80.
PlayerPrefs.SetString("num", "X50");
panel.gouxuan();
// These frames carry the clock to 17, past the 16 at which the tests find Ling and Dian hidden.
for (int i = 0; i < 16; i++)
	Engine.Update(1);
Debug.Log($"gems {SaveData.Instance.Gems}, level open {level.GetComponent<Button>().interactable}, reward {panel.gold.text}, Ling shown {panel.Ling.activeSelf}");
