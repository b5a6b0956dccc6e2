/*
 * Entry button for the weekly battle. Every 0.33 seconds it hides itself while the battle is
 * CLOSE. Otherwise it shows only if the logged-in player's newGameCount is at least 1. A click
 * acts on the current status: OPEN opens the join screen, and PLAY or OVER requests the rank list
 * from the server.
 */
using pritanex;
using pritanex.game;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleBtn : MonoBehaviour
{
    public Button btn;

    private WeekBattleProxy _wbp;
    private float count = 0;
    private Player currentPlayer;
	void Awake () {
	    // The proxy is fetched in Awake so Update and clicks can read its status from the first
	    // frame.
	    this._wbp = NetManager.getProxyByName("weekBattleProxy") as WeekBattleProxy;
	}

    void Start()
    {
        this.btn.onClick.AddListener(clickFun);

		LoginProxy proxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
		this.currentPlayer = proxy.currentPlayer;
    }
	
	// Update is called once per frame
	void Update () {
        this.count += Time.deltaTime;
        if (this.count >= 0.33f)
        {
            this.count -= 0.33f;
            if (this._wbp.status == BattleStatus.CLOSE)
            {
                this.btn.gameObject.SetActive(false);
            }
			else if((NetManager.getProxyByName("loginProxy") as LoginProxy).currentPlayer.newGameCount >= 1)
            {
                this.btn.gameObject.SetActive(true);
            }
			else
			{
				this.btn.gameObject.SetActive(false);
			}
        }
    }

    void clickFun()
    {
        if (this._wbp.status == BattleStatus.OPEN)
        {
            UIManager.showUI("ui/weekBattleUI/weekBattleJoinUI");
        }
        else if (this._wbp.status == BattleStatus.PLAY)
        {
            this._wbp.sendGetWeekBattleRank();
        }
        else if (this._wbp.status == BattleStatus.OVER)
        {
            // The button's position is converted to world space and stored in
            // GameConst.weekBattleBtnPoint before the rank request goes out.
            GameConst.weekBattleBtnPoint = this.btn.transform.position;
            GameConst.weekBattleBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.weekBattleBtnPoint);
            this._wbp.sendGetWeekBattleRank();
        }
    }
}
