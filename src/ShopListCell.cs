/*
 * A shop list row that shows either a paid offer or a power-up and buys it through ShopManager on
 * click. refreshView picks the name, description, icon and cost or status text from the row's
 * ShopDataInfo. Update runs it again every quarter second, so inventory counts and cooldowns stay
 * current without change events. The file also declares a daily-task icon holder that has only a
 * sprite array.
 */
using System;
using gameRes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShopListCell : ListCell
{

    public Text nameText;

    public Text desText;

    public Button lvUpBtn;

    public Text lvUpBtnLabel;

    public Image headImage;

    public Image costImage;

    public Text costText;

    private float refreshTime;

    private float clickTime;

    /// <summary>
    /// Seconds between redraws. refreshTime counts down from it and starts at 0, so the first frame
    /// already redraws.
    /// </summary>
    private static float totalTime = 0.25f;

    void Awake()
    {

    }

    void Start()
    {
        lvUpBtn.onClick.AddListener(lvUpFun);
    }

    void Update()
    {
        refreshTime -= Time.deltaTime;
        if (refreshTime <= 0)
        {
            refreshView();
            refreshTime = totalTime;
        }

    }

    /// <summary>
    /// Stores the buy button's position, passed through Camera.main.ScreenToWorldPoint, in
    /// GameConst.payBtnPoint before ShopManager.buyItem runs. The row then redraws at once rather
    /// than waiting for the next poll.
    /// </summary>
    private void lvUpFun()
    {
        ShopDataInfo sdi = data as ShopDataInfo;
        if (sdi == null)
        {
            return;
        }
        GameConst.payBtnPoint =this.lvUpBtn.transform.position ;
        GameConst.payBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.payBtnPoint);
        ShopManager.buyItem(sdi);
        refreshView();
    }

    protected override void refreshView()
    {
        ShopDataInfo sdi = data as ShopDataInfo;
        if (sdi == null)
        {
            return;
        }
        lvUpBtnLabel.text = "购买";
        if (sdi.type == ShopDataType.pay)
        {
            PayInfo payInfo = sdi.payInfo;
            nameText.text = payInfo.name;
            if (sdi.isFirst)
            {
                desText.text = payInfo.firstDesc;
            }
            else
            {
                desText.text = payInfo.desc;
            }
            
            headImage.sprite = SpriteManager.instance.getShopSpriteByKey(payInfo.id.ToString());
            costImage.gameObject.SetActive(false);

            costText.text = payInfo.rmb + "元";

            bool isPayMonthCard = ShopManager.isPayMonthCard();

            // While a month card is active the row becomes a view entry: no price, a different
            // button label, and a description showing the remaining VIP days.
            if (isPayMonthCard)
            {
                costText.text = string.Empty;
                lvUpBtnLabel.text = "查看";
                string tStr = "剩余[XXX]天";
                tStr = tStr.Replace("[XXX]", ShopManager.getVipDay().ToString());
                desText.text = tStr;
            }

        }
        else if (sdi.type == ShopDataType.skill)
        {
            // BonusCash shows the cash amount from PowerUpManager; every other power-up takes its
            // name and description from the skill with its skillID.
            if (sdi.pdi.powerUpID == PowerUpID.BonusCash)
            {
                nameText.text = "天降铜钱";
                string tStr = "收到 [XXX] 个铜钱";
                tStr = tStr.Replace("[XXX]", StringUtil.ShowDoubleInShortString(PowerUpManager.instance.GetPerkBonusCashAmount()));
                desText.text = tStr;
            }
            else
            {
                SkillDataInfo sdif = SkillManager.instance.getSkillById(sdi.pdi.skillID);
                nameText.text = sdif.GetLocalizedName();
                desText.text = sdif.GetDescription();
            }
            headImage.sprite = SpriteManager.instance.getShopSpriteByKey(sdi.pdi.powerUpID.ToString());
            costImage.gameObject.SetActive(true);
            costText.text = PowerUpManager.instance.PowerUpCost(sdi.pdi.powerUpID).ToString();

            int haveCount = PowerUpManager.instance.GetPowerUpInventoryCount(sdi.pdi.powerUpID);
            // An owned power-up shows its count instead of the price. A running cooldown below
            // replaces either one with a time string from StringUtil.showTimeHHMMSS.
            if (haveCount > 0)
            {
                costImage.gameObject.SetActive(false);
                costText.text = "×"+ haveCount;
                lvUpBtnLabel.text = "使用";
            }

            if (sdi.pdi.skillID > 0)
            {
                ActiveSkillDataInfo tAsd = SkillManager.instance.getSkillById(sdi.pdi.skillID) as ActiveSkillDataInfo;
                // Both guardian shield power-ups read one shared cooldown from PowerUpManager.
                // Other skills use their own coolDownTimer, cut to whole seconds.
                if (sdi.pdi.powerUpID == PowerUpID.GuardianShield || sdi.pdi.powerUpID == PowerUpID.GuardianShieldForBig)
                {
                    System.Int32 guardianShieldTypeCooldown =(int)PowerUpManager.instance.getGuardianShieldTypeCoolDown();

                    if (guardianShieldTypeCooldown > 0)
                    {
                        costImage.gameObject.SetActive(false);
                        costText.text = StringUtil.showTimeHHMMSS(guardianShieldTypeCooldown);
                    }
                }
                else if (tAsd.coolDownTimer > 0)
                {
                    costImage.gameObject.SetActive(false);
                    costText.text = StringUtil.showTimeHHMMSS((int)tAsd.coolDownTimer);
                }
            }
        }
    }

}

/////////////////////////////////////
//每日任务icon
/////////////////////////////////////

public class everydayTaskIcon : MonoBehaviour
{
    public Sprite[] iconList;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
