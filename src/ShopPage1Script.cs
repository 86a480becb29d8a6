/*
 * Runs the coin store page reached from the information screen. It shows the coin balance, grants
 * coins for a rewarded video and for three in-app purchase buttons, and returns to the information
 * page. Coin changes go into GameManager.instance.CoinValue first; Delay2 then copies that value
 * into the CoinValue PlayerPref and the on-screen text. Rewards arrive as ExternalInterfaceHandler
 * callbacks and are applied only when the status string is exactly "true".
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPage1Script : MonoBehaviour {

    public static ShopPage1Script _Instance;
    public Text CoinValueTxt1;

    public GameObject InformationPage;

    // Use this for initialization
    void Start () {
        _Instance = this;	
	}

    /// <summary>
    /// Refreshes the balance each time the page is shown, so GameManager.instance must already
    /// exist by then.
    /// </summary>
    private void OnEnable()
    {
        Delay2();
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // GameObject.Find returns only active objects, so Escape leaves the store only while
            // an object named StorePage is active.
            if(GameObject.Find("StorePage") != null)
            {
                BackButtonClicked1();
            }
        }
    }
    public void VideoButtonClicked()
    {

        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", UpdateRecievedStatus);
    }


    public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        if (receivedStatus == "true")
                    {
            switch(reqType)
            {
                case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                    switch(requestedId)
                    {

                        case "1":
                                Debug.Log("Status true passed");
                                 // The video reward is added to the saved balance, not the
                                 // in-memory one. With 10 stored, CoinValue becomes 15, and Delay2
                                 // then saves and shows 15.
                                 GameManager.instance.CoinValue = PlayerPrefs.GetInt("CoinValue") + 5;

                                Delay2();
                                break;
                        
                    }
                    break;
            }
                       
                    }
    }

    public void Delay2()
    {
        // Writes first and then reads back, so the text shows what PlayerPrefs now holds, which
        // equals CoinValue. This is also the only save step here, so every change to CoinValue
        // needs a call to Delay2 to be kept.
        PlayerPrefs.SetInt("CoinValue", GameManager.instance.CoinValue);
        CoinValueTxt1.text = string.Empty + PlayerPrefs.GetInt("CoinValue");
    }

    public void BackButtonClicked1()
    {
        InformationPage.SetActive(true);
        InfomationScreenScript.instance.StorePage.SetActive(false);
    }

    

    /// <summary>
    /// Buttons are told apart by GameObject name; any other name sends no request.
    /// </summary>
    public void OnClickBuyButton(GameObject _Item)
    {

        if(_Item.name == "Dollar1Button")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", InAppPurchase);
        }
        else if(_Item.name == "Dollar2Button")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", InAppPurchase);
        }
        else if (_Item.name == "Dollar3Button")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", InAppPurchase);
        }
    }

    void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {

        Debug.Log("InAppPurchase().....Data Received..."+receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                
                if (receivedStatus == "true")
                {
                    switch (requestedId)
                    {
                        case "1":
                            Debug.Log("Dollar1Button");
                            // Purchases add to the in-memory CoinValue: request id 1 adds 20, 2
                            // adds 50 and 3 adds 80. An unknown id, or a status other than "true",
                            // changes nothing.
                            GameManager.instance.CoinValue = GameManager.instance.CoinValue + 20;
                            Delay2();
                            break;
                        case "2":
                            Debug.Log("Dollar2Button");
                            GameManager.instance.CoinValue = GameManager.instance.CoinValue + 50;
                            Delay2();
                            break;
                        case "3":
                            Debug.Log("Dollar3Button");
                            GameManager.instance.CoinValue = GameManager.instance.CoinValue + 80;
                            Delay2();
                            break;
                       
                    }
                }

                break;
        }
    }


}
