/*
 * mai passes a product index to the Android activity's AndroidPay method. Update polls the
 * "Guanka" pref, which GiftManager sets for index "12", and once it is 1 makes every Sss button
 * interactable and hides ccc and vvv.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    public GameObject[] Sss;
    public GameObject ccc;
    public GameObject vvv;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void mai(string index)
    {
        
       
        //点击商品按钮  
        //这个时候，应该拉起安卓SDK,让用户付款  
        print("购买了！");
        // The using blocks dispose the Java class and activity references after the call.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                jo.Call("AndroidPay", index);
            }
        }

    }
    // Update is called once per frame
    void Update()
    {
       

        if (PlayerPrefs.GetInt("Guanka") == 1)
        {
            for (int i = 0; i < Sss.Length; i++)
            {
                Sss[i].GetComponent<Button>().interactable = true;
            }
            ccc.SetActive(false);
            vvv.SetActive(false);
        }
    }
}
