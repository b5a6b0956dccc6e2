/*
 * Shows the tap battle entry panel. On Start it fetches the tap battle proxy, wires the close and
 * join buttons and fills in the prize amounts once. Every fifth frame, while the battle is open,
 * it refreshes a countdown from the proxy's remaining time. Joining opens the enter-scene UI and
 * then removes this panel.
 */
using UnityEngine;
using UnityEngine.UI;
using pritanex.game;

public class TapBattleJoinUI : UIView
{
    public Button closeBtn;
    public Button joinBattleBtn;

    public Text timeText;

    public Text diamondText1;
    public Text diamondText2;
    public Text diamondText3;
    public Text weaponText;

    public Text lv1Text;
    public Text lv2Text;
    public Text lv3Text;
    public Text lv4Text;

    private int count = 0;

    private TapBattleProxy _tbp;

    void Start()
    {
        _tbp = NetManager.getProxyByName("tapBattleProxy") as TapBattleProxy;

        closeBtn.onClick.AddListener(closeFun);
        joinBattleBtn.onClick.AddListener(joinBattleFun);
        refreshView();
    }

    void Update()
    {
        // The countdown is recomputed only every fifth frame. The remaining time is extrapolated
        // from the moment the proxy last updated it. For example, 120 s recorded at realtime 10
        // and a current time of 25 displays 105 s.
        count++;
        if (count == 5)
        {
            count = 0;
            if (_tbp.status == BattleStatus.OPEN)
            {
                float dt = Time.realtimeSinceStartup - _tbp.updateRemainTapBattleTime;
                timeText.text = StringUtil.showTimeHHMMSS((int)(_tbp.tapBattleRemainTime - dt));
            }
        }

    }

    /// <summary>
    /// Reads reward config entries 4, 3 and 2. Entry 4 supplies both the top diamond amount and the
    /// weapon amount; the tier labels are fixed strings.
    /// </summary>
    void refreshView()
    {
        gameRes.TapBattleRewardInfo tr = GameConfig.getModel<gameRes.TapBattleRewardInfo>(4);
        diamondText1.text = "*" + tr.diamond;
        weaponText.text = "*" + tr.weapon;

        tr = GameConfig.getModel<gameRes.TapBattleRewardInfo>(3);
        diamondText2.text = "*" + tr.diamond;

        tr = GameConfig.getModel<gameRes.TapBattleRewardInfo>(2);
        diamondText3.text = "*" + tr.diamond;

        lv1Text.text = "至尊奖";
        lv2Text.text = "一等奖";
        lv3Text.text = "二等奖";
        lv4Text.text = "三等奖";
    }

    void closeFun()
    {
        UIManager.removeUI("ui/tapBattleUI/tapBattleJoinUI");
    }

    void joinBattleFun()
    {
        UIManager.showUI("ui/tapBattleUI/tapBattleEnterSceneUI");
        UIManager.removeUI("ui/tapBattleUI/tapBattleJoinUI");
    }
}
