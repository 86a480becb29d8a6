/*
 * Runs the main menu's coin store page. It grants the same rewards as the information-screen store
 * and also keeps MainMenuScrManager in step. Balance changes go into
 * GameManager.instance.CoinValue; Delay1 then saves that value to the CoinValue PlayerPref and
 * shows it, and MainMenuScrManager.instance.Delay1 is called after each reward. Back hides the
 * shop page and re-activates six main menu objects.
 */
using UnityEngine;

public class ShopPageScript : MonoBehaviour {

    public static ShopPageScript _Instance;

    public UnityEngine.UI.Text CoinValueTxt;

    /// <summary>
    /// Delay1 runs in both Awake and OnEnable, so on the first activation the balance is written
    /// and shown twice. Both calls need GameManager.instance to exist already.
    /// </summary>
    void Awake()
    {
        Delay1();
    }
    private void OnEnable()
    {
        Delay1();
    }

    // Use this for initialization
    void Start () {
        // _Instance is set only in Start, so code reading it before this object's first Start gets
        // whatever value was stored there before.
        _Instance = this;
    }
	
	// Update is called once per frame
	void Update () {
        
	}

    public void VideoButtonClicked()
    {

        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", UpdateRecievedStatus);
    }


    public void UpdateRecievedStatus(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        if (receivedStatus == "true")
        {
            switch (reqType)
            {
                case eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                    switch (requestedId)
                    {

                        case "1":
                            Debug.Log("Status true passed");
                            // The video reward reads the saved balance and adds 5; for example, 30
                            // stored gives 35.
                            GameManager.instance.CoinValue = PlayerPrefs.GetInt("CoinValue") + 5;
                            
                            Delay1();
                            // Here this page's text is refreshed before the main menu's. In the
                            // purchase handler below the order is reversed, and
                            // MainMenuScrManager.instance.Delay1 runs first.
                            MainMenuScrManager.instance.Delay1();
                            break;
                    }
                    break;
            }

        }
    }

    public void Delay1()
    {

        PlayerPrefs.SetInt("CoinValue", GameManager.instance.CoinValue);
        CoinValueTxt.text = string.Empty + PlayerPrefs.GetInt("CoinValue");
    }

    /// <summary>
    /// Hides the store and re-activates six main menu objects held by MainMenuScrManager.instance.
    /// </summary>
    public void BackButtonClicked()
    {
        MainMenuScrManager.instance.ShopPage.SetActive(false);
        MainMenuScrManager.instance.PlayButtonHide.SetActive(true);
        MainMenuScrManager.instance.WatchVideoButtonHide.SetActive(true);
        MainMenuScrManager.instance.SettingButtonHide.SetActive(true);
        MainMenuScrManager.instance.LeaderBordButtonHide.SetActive(true);
        MainMenuScrManager.instance.GetCointxtHide1.SetActive(true);
        MainMenuScrManager.instance.GetCoinTxt2.SetActive(true);

    }

    public void OnClickBuyButton(GameObject _Item)
    {

        // Buttons are matched by GameObject name; any other name sends no purchase request.
        if (_Item.name == "Dollar1Button")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", InAppPurchase);
        }
        else if (_Item.name == "Dollar2Button")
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

        Debug.Log("InAppPurchase().....Data Received..." + receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:

                if (receivedStatus == "true")
                {
                    switch (requestedId)
                    {
                        case "1":
                            Debug.Log("Dollar1Button");
                            // Ids 1, 2 and 3 add 20, 50 and 80 to the in-memory CoinValue. For
                            // example, 35 plus id 2 gives 85, which is then saved and shown
                            // through both Delay1 calls.
                            GameManager.instance.CoinValue = GameManager.instance.CoinValue + 20;
                            MainMenuScrManager.instance.Delay1();
                            Delay1();
                            break;
                        case "2":
                            Debug.Log("Dollar2Button");
                            GameManager.instance.CoinValue = GameManager.instance.CoinValue + 50;
                            MainMenuScrManager.instance.Delay1();
                            Delay1();
                            break;
                        case "3":
                            Debug.Log("Dollar3Button");
                            GameManager.instance.CoinValue = GameManager.instance.CoinValue + 80;
                            MainMenuScrManager.instance.Delay1();
                            Delay1();
                            break;

                    }
                }

                break;
        }
    }
}
