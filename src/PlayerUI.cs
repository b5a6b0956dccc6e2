/*
 * Fills the DPS panel and binds the player's active skills to the ActiveSkillBtn slots. Tap damage
 * from GameControl.DeltDamageDelegate is summed. Every 0.5 s Update turns that sum into a rate,
 * adds hero DPS, smooths the result against the previous value and clears the sum. updateSkillBtn
 * runs on Start and whenever ActionManager.updateActiveSkill fires.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 右下角仙友信息控制
/// </summary>
public class PlayerUI : MonoBehaviour {

    public Text currentDpsLabel, currentDpsText;
    public Text tapLable, tapText;
    public Text heroDpsLable, heroDpsText;
    public ActiveSkillBtn[] activeSkillBtn;

    float TOTAL_DPS_UPDATE_TIME = 0.5f;

    float timer = 0;
    double currentPlayerDamageCount = 0;//玩家伤害统计
    double lastTotalDPS = 0;

    void Start()
    {
        currentDpsLabel.text = "当前DPS";
        heroDpsLable.text = "仙友DPS";
        tapLable.text = "点击DPS";
        GameControl.DeltDamageDelegate += DeltDamageHandler;
        ActionManager.updateActiveSkill += updateActiveSkill;
        updateSkillBtn();
    }

    void OnDestroy()
    {
        ActionManager.updateActiveSkill -= updateActiveSkill;
        GameControl.DeltDamageDelegate -= DeltDamageHandler;
    }

    /// <summary>
    /// 技能数据发生改变 刷新所有技能按钮信息
    /// </summary>
    void updateActiveSkill()
    {
        updateSkillBtn();
    }

    /// <summary>
    /// 刷新技能按钮
    /// </summary>
    void updateSkillBtn()
    {
        SkillDataInfo sdi;
        int num = 0;
        // heroSkills holds IDs into allSkillInfo. Only skills with requiredLevel above zero take a
        // slot, in list order, so activeSkillBtn needs at least that many entries.
        for (int i = 0; i < PlayerManager.instance.currentDataInfo.heroSkills.Count; i++)//遍历技能
        {
            sdi = SkillManager.instance.allSkillInfo[PlayerManager.instance.currentDataInfo.heroSkills[i]];
            if (sdi.requiredLevel > 0)
            {
                ActiveSkillDataInfo asdi = sdi as ActiveSkillDataInfo;
                activeSkillBtn[num].setData(asdi);
                num++;
            }
        }
    }
    /// <summary>
    /// 玩家造成伤害
    /// </summary>
    /// <param name="iDamage"></param>
    /// <param name="iIsByPlayer"></param>
    void DeltDamageHandler(double iDamage, bool iIsByPlayer)
    {
        if (iIsByPlayer)
        {
            currentPlayerDamageCount += iDamage;
        }
    }

    /// <summary>
    /// 更新右下角面板数值
    /// </summary>
    public void updateText()
    {
        heroDpsText.text = StringUtil.ShowDoubleInShortString(HeroManager.instance.currentAllHeroDPS);//仙友DPS
        tapText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.currentDataInfo.currentDamage);//点击DPS
    }

    void Update()
    {
        // timer starts at 0, so the first refresh happens on the second frame, once it has dropped
        // below zero.
        if (timer < 0)
        {//计算 最近0.5秒内的当前DPS
            // The sum is divided by the nominal 0.5 s window, not by the time that actually
            // passed.
            double currentPlayerDPS = currentPlayerDamageCount / TOTAL_DPS_UPDATE_TIME;
            // This weights the new value 80% and the last shown value 20%. Example: 1000 tap
            // damage gives 2000/s; with 3000 hero DPS and a previous 4000, (2000 + 3000) * 0.8 +
            // 4000 * 0.2 = 4800.
            double totalDPS = (currentPlayerDPS + HeroManager.instance.currentAllHeroDPS) * 0.8f + lastTotalDPS * 0.2f;
            lastTotalDPS = totalDPS;
            currentDpsText.text = StringUtil.ShowDoubleInShortString(totalDPS);//当前DPS
            updateText();//面板数据刷新
            currentPlayerDamageCount = 0;
            timer = TOTAL_DPS_UPDATE_TIME;
        }
        timer -= Time.deltaTime;
    }
}
