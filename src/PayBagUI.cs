/*
 * Cumulative-payment reward screen. setData fills the bar labels and tier cards from
 * gameConfig.totalPaymentRewards and sets a 0–100 progress bar from the player's total. After a
 * claim, getRewardCallBack plays the reward icon effect, replaces the claimed ids and redraws. Pay
 * opens the shop through PayProxy and closes this screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using gameRes;
using pritanex.game;

public class PayBagUI : MonoBehaviour
{
    public Text desText;
    public Text currentRMBLabel;
    public Text currentRMBText;
    public Text barText1;
    public Text barText2;
    public Text barText3;
    public Text barText4;
    public Text barText5;

    public Button payBtn;

    public Slider bar;

    public Sprite bgSprite1;
    public Sprite bgSprite2;

    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;

    public List<PayBagInfoUI> bagInfoList;

    private SCShowTotalPayment _data;
    /// <summary>
    /// setData indexes barTexts and bagInfoList by tier position, so the config must not hold more
    /// tiers than either list.
    /// </summary>
    private List<Text> barTexts;

    void Awake()
    {
    }

    void OnDestroy()
    {
        bgSprite1 = null;
        bgSprite2 = null;

        sprite1 = null;
        sprite2 = null;
        sprite3 = null;

        _data = null;

        if (barTexts!=null)
        {
            barTexts.Clear();
            barTexts = null;
        }
    }

    void Start()
    {
        payBtn.onClick.AddListener(payFun);

        desText.text = "当您的充值金额达到特定金额后，即可领取相应的礼包，充的越多越划算。";

        currentRMBLabel.text = "当前金额";
    }

    void closeFun()
    {
        UIManager.removeUI("ui/payBagUI/payBagUI");
    }

    void payFun()
    {
        PayProxy proxy = NetManager.getProxyByName("payProxy") as PayProxy;

        proxy.sendShowShop();

        UIManager.removeUI("ui/payBagUI/payBagUI");
    }

    void showRewardEffect(List<RewardIconEffectData> rewardWeaponList)
    {
        if (rewardWeaponList.Count > 0)
        {
            UIManager.showUI("ui/payBagUI/rewardIconEffectUI");

            GameObject go = UIManager.getUI("ui/payBagUI/rewardIconEffectUI");

            if (go != null)
            {
                RewardIconEffectUI rieu = go.GetComponent<RewardIconEffectUI>();

                // The source type makes the effect screen check for completion of all tiers when
                // it closes.
                rieu.setData(rewardWeaponList, "totalPaymentReward");
            }
        }
    }


    public void getRewardCallBack(List<int> ids, List<RewardIconEffectData> rewardWeaponList)
    {
        showRewardEffect(rewardWeaponList);

        // The claimed-id list is replaced in place with the server's list before redrawing.
        _data.ids.Clear();
        _data.ids.AddRange(ids);

        setData(_data);
    }

    public void setData(SCShowTotalPayment sc)
    {
        this._data = sc;
        GameResource gr = GameControl.gameConfig;

        List<gameRes.TotalPaymentReward> tpr = gr.totalPaymentRewards;

        if (barTexts == null)
        {
            barTexts = new List<Text>();

            barTexts.Add(barText1);
            barTexts.Add(barText2);
            barTexts.Add(barText3);
            barTexts.Add(barText4);
            barTexts.Add(barText5);
        }

        bar.maxValue = 100;
        bar.minValue = 0;

        bar.wholeNumbers = true;

        currentRMBText.text = string.Format("{0}{1}", sc.rmb, "元");

        //计算当前进度条
        TotalPaymentReward c;
        // Each tier gets an equal integer share of the bar; five tiers give 20 each.
        int num = (int)bar.maxValue / tpr.Count;
        int sum = 0;
        int lastNum = 0;

        Color cc = Color.black;
        Color cc2 = new Color(0.93f, 0.49f, 0.36f);

        
        for (int i = 0; i < tpr.Count; i++)
        {
            c = tpr[i];

            barTexts[i].color = cc;

            barTexts[i].text = string.Format("{0}{1}", c.rmb, "元礼包");
            bagInfoList[i].setBgSprite(bgSprite1, bgSprite2);
            bagInfoList[i].setSprite(sprite1, sprite2, sprite3);
            bagInfoList[i].setData(c, sc);

            // Reached tiers add a full share and highlight their label. The first unreached tier
            // adds a share scaled by sc.rmb / c.rmb. Later tiers add nothing, since sc.rmb no
            // longer exceeds lastNum. For example, tiers 6, 30, 98, 198 and 328 with a total of 50
            // give 20 + 20 + 1000/98 = 40 + 10 = 50.
            if (sc.rmb > lastNum)
            {
                if (sc.rmb >= c.rmb)
                {
                    sum += num;

                    barTexts[i].color = cc2;
                }
                else
                {
                    sum += num * sc.rmb / c.rmb;
                }
            }

            lastNum = c.rmb;

        }

        bar.value = sum;
    }
	
}
