/*
 * Rebirth confirmation. Start shows GameControl.GetUnlockedStagePrestigeRelics for the unlocked
 * stage plus 50. Confirming acts on GameControl.rebirthType: 1 joins the week battle, and 2 starts
 * a new game only when the player's level meets GameServerVars.unlockPrestigeLevel. Other values
 * do nothing, and okFun does not close the box.
 */
using UnityEngine;
using UnityEngine.UI;

public class RebirthMessageBox : MonoBehaviour {

    public Button okBtn;
    public Button closeBtn;

    public Text label1;
    public Text label2;
    public Text numText;

    // Use this for initialization
    void Awake()
    {
        // worldPositionStays false keeps the prefab's local layout under MainUI.
        transform.SetParent(UIManager.MainUI.transform, false);
    }
	void Start () {
        okBtn.onClick.AddListener(okFun);
        closeBtn.onClick.AddListener(closeFun);

        label1.text = "再闯过50关，您将会多获得";
        label2.text = "您确定要现在涅槃吗？";
        // Example: unlocked stage 120 asks for the relics at stage 170.
        int stageNum = (int)BattleManager.instance.unlockedStage + 50;
        double num = GameControl.GetUnlockedStagePrestigeRelics(stageNum);
        numText.text = StringUtil.ShowDoubleInShortString(num);
	}

    void okFun()
    {
        if (GameControl.rebirthType == 1)
        {
            WeekBattleProxy weekBattleProxy = NetManager.getProxyByName("weekBattleProxy") as WeekBattleProxy;
            weekBattleProxy.sendJoinWeekBattle();
        }
        else if (GameControl.rebirthType == 2 && PlayerManager.instance.currentDataInfo.playerLevel >= GameServerVars.unlockPrestigeLevel)
        {
            NewGameProxy newGameProxy = NetManager.getProxyByName("newGameProxy") as NewGameProxy;
            newGameProxy.sendNewGame(false);
        }
    }

    void closeFun()
    {
        UIManager.removeUI("ui/rebirthUI/rebirthMessageBox");
    }
}
