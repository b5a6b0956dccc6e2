/*
 * Is one day of the seven-day reward panel. setData picks the first positive reward kind in the
 * order diamond, gold hours, relics, weapons. It sets the label and icon and stores the gold or
 * relic amount that sendMsg later sends. updateStats compares the player's login day and last
 * claim date with this cell's day and returns whether it can be claimed now.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class LoginRewardBoxListCell : MonoBehaviour
{
    public Text numText;
    public Text dayText;
    public Image moneyIcon;
    public Image statsImage;

    private gameRes.LoginReward _data;

    public Button btn;

    private double gold;//金币
    private double relices;//法宝

    void Start()
    {
    }

    public void sendMsg()
    {
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        // The amounts are the ones stored when setData ran, not recomputed at claim time.
        lp.sendGetLoginReward(gold, relices);
    }

    public void setData(gameRes.LoginReward data)
    {
        _data = data;
        dayText.text = _data.day.ToString();
        // Both are zeroed so only the chosen branch sends a non-zero amount. A weapon reward sends
        // 0 and 0.
        gold = 0;
        relices = 0;

        if (_data.diamond > 0)
        {
            numText.text = _data.diamond.ToString();
            moneyIcon.sprite = SpriteManager.instance.diamondSprite;
        }
        else if (_data.goldHourTime > 0)
        {
            numText.text = string.Format("{0}{1}", _data.goldHourTime.ToString(), "小时");
            moneyIcon.sprite = SpriteManager.instance.goldSprite;

            double offlineGold = GameControl.getOfflineGoldByTime(GameControl.offlineTime, false);//离线收益信息

            // The base is floored at 1. For example, 0.4 with goldHourTime 2 gives 1 * 2 * 3600 =
            // 7200.
            if (offlineGold <= 1)
                offlineGold = 1;

            gold = offlineGold * _data.goldHourTime * 3600d;
        }
        else if (_data.relices > 0)
        {
            numText.text = "最高关卡涅槃";
            moneyIcon.sprite = SpriteManager.instance.relicsSprite;
            LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
            double billNum = GameControl.GetPrestigeRelicCount((lp.currentPlayer.maxStage));
            relices = billNum;
        }
        else if (_data.weaponNum > 0)
        {
            numText.text = _data.weaponNum.ToString();
            moneyIcon.sprite = SpriteManager.instance.weaponSprite;
        }

        // Resizes the icon to whichever sprite was chosen. If no branch matched, it keeps the
        // prefab sprite.
        moneyIcon.SetNativeSize();
    }

    public bool updateStats()
    {
        if (_data == null)
        {
            return false;
        }
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        int currentLoginDay = lp.currentPlayer.loginDay;
        if (currentLoginDay == _data.day)//今天
        {
            DateTime time = GameControl.ConvertIntDateTime(lp.currentPlayer.lastLoginRewardTime);
            DateTime curTime = GameControl.GetCurrentUTCTime();
            
            bool isToday = false;
            // Only the calendar dates are compared, so a claim earlier on the current UTC day
            // counts as done.
            if (time.Year == curTime.Year && time.Month == curTime.Month && time.Day == curTime.Day)
            {
                isToday = true;
            }

            if (isToday)//已领取
            {
                btn.interactable = false;
                statsImage.gameObject.SetActive(true);
                return false;
            }
            else
            {
                btn.interactable = true;
                statsImage.gameObject.SetActive(false);

                // True only for the current login day when today's reward is unclaimed.
                return true;
            }
        }
        else if (currentLoginDay > _data.day)//已领取
        {
            btn.interactable = false;
            statsImage.gameObject.SetActive(true);
        }
        else//不能领取
        {
            btn.interactable = false;
            statsImage.gameObject.SetActive(false);
        }
        return false;
    }

    public bool today()
    {
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        int currentLoginDay = lp.currentPlayer.loginDay;
        // Needs setData to have run first, because _data is read without a check.
        if (currentLoginDay == _data.day)//今天
        {
            return true;
        }
        return false;
    }
}
