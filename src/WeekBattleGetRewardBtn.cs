/*
 * Button that requests the weekly battle rank list, but only after the battle is OVER. It first
 * stores its own position, converted to world space, in GameConst.weekBattleBtnPoint. Clicks in
 * any other status do nothing.
 */
using pritanex;
using pritanex.game;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleGetRewardBtn : MonoBehaviour
{
    public Button btn;

    private WeekBattleProxy _wbp;
    private int count = 0;
    void Awake()
    {
        _wbp = NetManager.getProxyByName("weekBattleProxy") as WeekBattleProxy;
    }

    void Start()
    {
        this.btn.onClick.AddListener(clickFun);
    }

    void clickFun()
    {
        if (this._wbp.status == BattleStatus.OVER)
        {
            GameConst.weekBattleBtnPoint = this.btn.transform.position;
            GameConst.weekBattleBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.weekBattleBtnPoint);
            this._wbp.sendGetWeekBattleRank();
        }
    }
}
