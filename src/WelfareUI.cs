/*
 * Hosts the welfare window, with a category list and one content panel at a time under rightChild.
 * Choosing a category destroys the current panel and shows the tip text, then loads and attaches
 * that category's panel and hides the tip. Rank and luck box panels are built only after their
 * proxy replies, through one-shot callbacks. Start requests the total-payment data, and the reply
 * is cached in sc for the pay-bag panel.
 */
using UnityEngine;
using UnityEngine.UI;
using pritanex.game;

public class WelfareUI : MonoBehaviour
{
    public Text titleText;

    public Button closeButton;

    public WelfareButtonList btnList;

    public RectTransform rightChild;
    public Text tipText;
    private GameObject currentGameObject = null;

    /// <summary>
    /// Holds the last total-payment reply. It is null until showTotalPayment has fired and is
    /// passed as-is to the pay bag panel.
    /// </summary>
    private SCShowTotalPayment sc = null;

    void Awake()
    {
        // Subscribing in Awake comes before the list's Start makes its first selection, so the
        // first tab opens here.
        transform.SetParent(UIManager.MainUI.transform, false);
        btnList.selectedWelfareType += openUI;
        //payProxy的回调
        ActionManager.showTotalPayment += updatePayBagUI;
    }

    void OnDestroy()
    {
        // Unsubscribing both handlers keeps the static event and the list from calling into a
        // destroyed window.
        ActionManager.showTotalPayment -= updatePayBagUI;
        btnList.selectedWelfareType -= openUI;
    }
    /// <summary>
    /// 设置打开福利后，默认打开的页面
    /// </summary>
    /// <param name="type"></param>
    public void setTabType(WelfareType type)
    {
        btnList.setTabType(type);
    }

    private void openUI(WelfareType type)
    {
        // Destroy takes effect at the end of the frame. The reference is cleared right away so
        // that the update methods below create a fresh panel.
        if (currentGameObject != null)
        {
            tipText.gameObject.SetActive(true);
            Destroy(currentGameObject);
            currentGameObject = null;
        }

        if (type == WelfareType.WelfareType_activeTask)
        {//活动任务
            updateActiveTask();
            tipText.gameObject.SetActive(false);
        }
        else if (type == WelfareType.WelfareType_trophy)
        {//成就数据
            updateTrophy();
            tipText.gameObject.SetActive(false);
        }
        else if(type == WelfareType.WelfareType_totalPayReward)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/payBagUI/payBagUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
            PayBagUI clo = ob.GetComponent<PayBagUI>();
            clo.setData(sc);
            tipText.gameObject.SetActive(false);
        }
        else if(type == WelfareType.WelfareType_monthCard)
        {
            //月卡
            updateMonthCard();
            tipText.gameObject.SetActive(false);
        }
        else if (type == WelfareType.WelfareType_rank)
        {
            RankProxy proxy = NetManager.getProxyByName("rankProxy") as RankProxy;
            // The callback clears itself so that later rank replies don't rebuild the panel. If
            // another panel is already held when the reply arrives, updateRank adds nothing, but
            // the tip is still hidden.
            proxy.openRankUI = delegate ()
            {
                proxy.openRankUI = null;
                updateRank();
                tipText.gameObject.SetActive(false);
            };
            proxy.sendShowRank(2);
        }
        else if(type == WelfareType.WelfareType_loginReward)
        {
            updateLoginReward();
            tipText.gameObject.SetActive(false);
        }
        else if (type == WelfareType.WelfareType_luckBox)
        {
            LuckBoxProxy lbp = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
            // This callback also runs once. If another panel was opened in the meantime it returns
            // without building anything. Otherwise updateLuckBox creates the panel and its
            // LuckBoxUI is filled.
            lbp.showLuckBoxCallBack = delegate() {
                lbp.showLuckBoxCallBack = null;
                if (currentGameObject != null) return;
                updateLuckBox(); 
                LuckBoxUI lb =  currentGameObject.GetComponent<LuckBoxUI>();
                lb.setData();
                tipText.gameObject.SetActive(false);
            };
            lbp.sendShowLuckBox();
        }
        else if (type == WelfareType.WelfareType_everydayTask)
        {
            updateEverydayTask();
            tipText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each update method creates its prefab only when no panel is held, so one panel is never
    /// stacked on another.
    /// </summary>
    private void updateActiveTask()
    {
        if (currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/activeUI/activeUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
        }
    }

    private void updateTrophy()
    {
        if (currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/trophyUI/trophyUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
        }
    }
    /// <summary>
    /// Stores the payment data for the next time the pay bag tab opens; a pay bag panel that is
    /// already open is not refreshed here.
    /// </summary>
    void updatePayBagUI(SCShowTotalPayment sc) {
        this.sc = sc;
        tipText.gameObject.SetActive(false);
    }

    void updateMonthCard(){
        if (currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/mallUI/monthCardUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
        }
    }

    private void updateRank()
    {
        if (currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/rankUI/rankUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
        }
    }

    private void updateLoginReward()
    {
        if (currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/welfareUI/loginRewardUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
        }
    }

    void updateLuckBox()
    {
        if(currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/luckBoxUI/luckBoxUI")) as GameObject;
            ob.transform.SetParent(rightChild,false);
            currentGameObject = ob;
        }
    }

    void updateEverydayTask()
    {
        if (currentGameObject == null)
        {
            GameObject ob = Instantiate(ResLoader.loadGameRes("ui/activeUI/everydayTaskUI")) as GameObject;
            ob.transform.SetParent(rightChild, false);
            currentGameObject = ob;
        }
    }

    // Use this for initialization
    void Start()
    {
        titleText.text = "福利";

        closeButton.onClick.AddListener(closeFun);
        PayProxy payProxy = NetManager.getProxyByName("payProxy") as PayProxy;
        // The reply arrives through ActionManager.showTotalPayment and is handled by
        // updatePayBagUI.
        payProxy.sendShowTotalPayment();
    }

    private void closeFun()
    {
        // Closing removes the whole window through UIManager, using the same resource path it was
        // loaded by.
        UIManager.removeUI("ui/welfareUI/welfareUI");
    }
}
