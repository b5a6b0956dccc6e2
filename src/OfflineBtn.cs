/*
 * On start, for any player whose id is not 1, opens the login reward box if the last login reward
 * was not today. Otherwise it opens the offline gold screen when there is offline time. The button
 * is hidden; a click requests the offline reward at the button's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class OfflineBtn : MonoBehaviour {

    public Button btn;
    int count = 0;

	void Start () {


        //登入签到
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;

        if (lp.currentPlayer.playerId != 1)
        {
            gameRes.LoginReward lr = GameConfig.getModel<gameRes.LoginReward>(lp.currentPlayer.loginDay);

            System.DateTime st = GameControl.ConvertIntDateTime(lp.currentPlayer.lastLoginRewardTime);

            System.DateTime et = GameControl.GetCurrentUTCTime();

            bool isToday = false;

            // Only the calendar day is compared: the converted last-reward time against the
            // current UTC time.
            if (st.Year == et.Year && st.Month == et.Month && st.Day == et.Day)
            {
                isToday = true;

            }


            if (isToday)
            {

                if (GameControl.offlineTime > 0)
                {
                    UIManager.showUI("ui/offlineGoldUI/offlineGoldUI");
                }

            }
            else
            {
                UIManager.showUI("ui/welfareUI/loginRewardBox");//显示登入签到界面

            }

        }

        btn.gameObject.SetActive(false);


        btn.onClick.AddListener(clickFun);
	}

    void clickFun()
    {
        Vector3 pos = btn.gameObject.transform.position;//ui世界坐标

        // Converts the button position through the main camera before handing it to
        // getOfflineRewardFun.
        pos = Camera.main.ScreenToWorldPoint(pos);

        GameControl.getOfflineRewardFun(pos);
    }
	
}
