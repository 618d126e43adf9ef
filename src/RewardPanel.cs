/*
 * Shows a reward label and hides Ling and Dian 15 seconds after Start, or as soon as the "Hei"
 * pref reads 0. Each frame, while "Fanbei" is 1, the label shows the "num" string pref. gouxuan
 * passes control to Admanager.Instance.Fanbei.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RewardPanel : MonoBehaviour
{
    public GameObject Ling;
    public GameObject Dian;
    private int NN;
    public Text gold;
    /// <summary>
    /// Label text shown until "Fanbei" becomes 1.
    /// </summary>
    private string num = "X0";
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Hei", 1);
        if (PlayerPrefs.GetInt("Hei") == 1)
        {

            StartCoroutine(Wait(15));
        }
       
        gold.text = num;
    }
    private IEnumerator Wait(float t)
    {

        Debug.Log("Wait time Start");
        //等待t秒执行下面  
        yield return new WaitForSeconds(t);

        Ling.SetActive(false);
        Dian.SetActive(false);
    }
    public void gouxuan()
    {
        Admanager.Instance.Fanbei();
    }
    // Update is called once per frame
    void Update()
    {
        

        // Checked every frame, so the label follows pref changes made by other code.
        if (PlayerPrefs.GetInt("Fanbei") == 1)
        {
            num = PlayerPrefs.GetString("num");
            gold.text = num;
        }    
        if(PlayerPrefs.GetInt("Hei")==0)
        {
            Ling.SetActive(false);
            Dian.SetActive(false);
        }
            

    }
}
