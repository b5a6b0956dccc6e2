/*
 * Displays one daily quest row with its progress, description, reward and claim button. setData
 * must run before the button is pressed, because the click handler sends the stored quest's id
 * through the everydayTaskProxy. The reward area shows the first positive reward kind, checked in
 * the order gold, diamond, tao, weapon.
 */
using UnityEngine;
using UnityEngine.UI;
using gameRes;
using pritanex.game;
using UnityEngine.Events;

//每日任务
public class EverydayTaskCellUI : MonoBehaviour
{

    public Image icon;
    //图标
    public Text desText;
    //描述
    public Text countText;
    //进度
    public Image moneyIcon;
    //奖励图标
    public Text rewardCountText;
    //奖励数值
    public Button getRewardBtn;

    public Image isOverImage;
    //是否完成
    private pritanex.game.DailyQuest dq;


    // Use this for initialization
    void Start()
    {
        getRewardBtn.onClick.AddListener(getRewardBtnFun);
    }

    void getRewardBtnFun()
    {
        EverydayTaskProxy etp = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
        etp.sendOverEverydayTask(dq.questId);
    }

    public void setData(DailyQuest _dq)
    {
        dq = _dq;
        gameRes.ResDailyQuest rdq = GameConfig.getModel<ResDailyQuest>(dq.questId);
        if (!dq.isOver)
        {
            isOverImage.gameObject.SetActive(false);
            getRewardBtn.gameObject.SetActive(true);
            //未完成
            if (dq.progress >= rdq.count)
            {
                getRewardBtn.interactable = true;
            }
            else
            {
                getRewardBtn.interactable = false;
            }
        }
        else
        {
            //已完成
            isOverImage.gameObject.SetActive(true);
            getRewardBtn.gameObject.SetActive(false);
        }

        string desc = rdq.desc;
        // The [###] placeholder in the configured description becomes the target count.
        desc = desc.Replace("[###]", rdq.count.ToString());
        icon.sprite = SpriteManager.instance.getTaskIcon(dq.questId);
        desText.text = desc;
        countText.text = string.Format("{0}/{1}", dq.progress, rdq.count);

        // Because this is an else-if chain, a quest with several positive reward fields shows only
        // the first; with none, the icon and text keep whatever an earlier setData call left.
        if (rdq.gold > 0f)
        {
            moneyIcon.sprite = SpriteManager.instance.goldSprite;
            moneyIcon.SetNativeSize();
            double reward = PowerUpManager.instance.GetPerkBonusCashAmount();
            // The gold reward is scaled by the perk cash bonus, so a bonus of 2.5 on gold 10 shows
            // 25 in short form.
            rewardCountText.text = StringUtil.ShowDoubleInShortString(reward * rdq.gold);
        }
        else if (rdq.diamond > 0)
        {
            moneyIcon.sprite = SpriteManager.instance.diamondSprite;
            moneyIcon.SetNativeSize();
            rewardCountText.text = rdq.diamond.ToString();
        }
        else if (rdq.tao > 0f)
        {
            moneyIcon.sprite = SpriteManager.instance.relicsSprite;
            moneyIcon.SetNativeSize();
            // The tao reward is the relic amount for the highest reached stage times rdq.tao,
            // raised to at least 1, so a result of 0.3 still shows 1.
            double reward = GameControl.GetUnlockedStagePrestigeRelics(BattleManager.instance.maxStage);
            reward *= rdq.tao;
            if (reward < 1f)
                reward = 1f;
            rewardCountText.text = StringUtil.ShowDoubleInShortString(reward);
        }
        else if (rdq.weapon > 0)
        {
            moneyIcon.sprite = SpriteManager.instance.weaponSprite;
            moneyIcon.SetNativeSize();
            rewardCountText.text = rdq.weapon.ToString();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
