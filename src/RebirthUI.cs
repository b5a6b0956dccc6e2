/*
 * Rebirth summary panel. Start sets the labels, wires the buttons and fills the numbers once
 * through updateView. Close and cancel both remove the panel; start opens the confirmation box and
 * then removes this panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class RebirthUI : UIView {
    public Button closeBtn;
    public Button cancelBtn;
    public Button startBtn;
    public Text label1;
    public Text label2;
    public Text label3;

    public Text label5;
    public Text label6;
    public Text label7;
    public Text label8;

    public Text numText1;
    public Text numText2;
    public Text numText3;
    public Text numText4;

    public Text monthCardLabel;
    public Text monthCardNum;

	void Start () {
        label1.text = "涅磐重生，您将获得用以兑换神器的蟠桃，同时除了您所拥有的神器外一切都将重新开始，但您的实力将更上一层楼！";
        label2.text = "您将获得：";
        label3.text = "蟠桃";

        label5.text = "仙友等级奖励：";
        label6.text = "闯关数量奖励：";
        label7.text = "仙友无死亡奖励：";
        label8.text = "共计：";

        monthCardLabel.text = "月卡奖励：";

        closeBtn.onClick.AddListener(closeFun);
        cancelBtn.onClick.AddListener(closeFun);
        startBtn.onClick.AddListener(startFun);

        updateView();
	}

    void closeFun()
    {
        UIManager.removeUI("ui/rebirthUI/rebirthUI");
    }

    void startFun()
    {
        UIManager.showUI("ui/rebirthUI/rebirthMessageBox");
        UIManager.removeUI("ui/rebirthUI/rebirthUI");
    }

    void updateView()
    {
        double num1 = GameControl.GetHeroLevelPrestigeRelics();
        double num2 = GameControl.GetUnlockedStagePrestigeRelics();
        bool isTrue = GameControl.GetHeroLevelAliveBonus();
        numText1.text = "×" + num1;
        numText2.text = "×" + num2;
        // The no-death bonus equals the sum of the two rewards above only when
        // GetHeroLevelAliveBonus is true. Example: 10 and 25 give ×35, otherwise ×0.
        if (isTrue)
        {
            numText3.text = "×" + (num1 + num2);
        }
        else
        {
            numText3.text = "×" + 0;
        }
        // The total comes straight from GameControl rather than being added up from the lines
        // above.
        numText4.text = "×" + GameControl.GetPrestigeRelicCount();
        monthCardNum.text = "×" + GameControl.GetPrestigeRelicByMonthCard();
    }
}
