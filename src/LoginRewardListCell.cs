/*
 * Is one row of the vertical login reward list. setData fills the name and description, picks the
 * icon from the first positive reward kind, and stores the gold or relic amount the row's button
 * sends. updateStats hides the button for past or claimed days. It shows the button disabled for
 * future days and enabled when today's reward is unclaimed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class LoginRewardListCell : MonoBehaviour
{
    public Text dayText;
    public Text desText;
    public Image statsImage;
    public Image moneyIcon;

    private gameRes.LoginReward _data;

    public Button btn;

    private double gold;//金币
    private double relices;//法宝

    void Start()
    {
        // The click handler is added in Start, so it sends whatever setData has stored by the time
        // of the click.
        btn.onClick.AddListener(btnFun);
    }

    void btnFun()
    {
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        lp.sendGetLoginReward(gold, relices);
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data">Data.</param>
    public void setData(gameRes.LoginReward data)
    {
        _data = data;
        dayText.text = _data.name;
        desText.text = _data.des;

        gold = 0;
        relices = 0;

        if (_data.diamond > 0)
        {
            moneyIcon.sprite = SpriteManager.instance.diamondSprite;
        }
        else if (_data.goldHourTime > 0)
        {
            moneyIcon.sprite = SpriteManager.instance.goldSprite;

            double offlineGold = GameControl.getOfflineGoldByTime(GameControl.offlineTime, false);//离线收益信息

            if (offlineGold <= 1)
                offlineGold = 1;

            // The base is floored at 1. For example, 0.4 with goldHourTime 3 gives 1 * 3 * 3600 =
            // 10800.
            gold = offlineGold * _data.goldHourTime * 3600d;
        }
        else if (_data.relices > 0)
        {
            moneyIcon.sprite = SpriteManager.instance.relicsSprite;

            LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
            double billNum = GameControl.GetPrestigeRelicCount((lp.currentPlayer.maxStage));

            relices = billNum;
        }
        else if (_data.weaponNum > 0)
        {
            moneyIcon.sprite = SpriteManager.instance.weaponSprite;
        }

        moneyIcon.SetNativeSize();
    }

    public void updateStats()
    {
        if (_data == null)
        {
            return;
        }
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        int currentLoginDay = lp.currentPlayer.loginDay;
        if (currentLoginDay == _data.day)//今天
        {
            DateTime time = GameControl.ConvertIntDateTime(lp.currentPlayer.lastLoginRewardTime);
            DateTime curTime = GameControl.GetCurrentUTCTime();

            bool isToday = false;
            // Only the calendar day of the last claim is checked against the current UTC day.
            if (time.Year == curTime.Year && time.Month == curTime.Month && time.Day == curTime.Day)
            {
                isToday = true;
            }
            if (isToday)//已领取
            {
                btn.gameObject.SetActive(false);
                btn.interactable = false;
                statsImage.gameObject.SetActive(true);
            }
            else
            {
                btn.gameObject.SetActive(true);
                btn.interactable = true;
                statsImage.gameObject.SetActive(false);
            }
        }
        else if (currentLoginDay > _data.day)//已领取
        {
            btn.gameObject.SetActive(false);
            btn.interactable = false;
            statsImage.gameObject.SetActive(true);
        }
        else//不能领取
        {
            // Future days keep the button visible but disabled.
            btn.gameObject.SetActive(true);
            btn.interactable = false;
            statsImage.gameObject.SetActive(false);
        }
    }

}
