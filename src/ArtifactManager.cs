/*
 * Tracks which artifacts the player owns and keeps each one's stat bonuses applied to the player.
 * Ownership lives in a static dictionary keyed by artifact id. init rebuilds it from the logged-in
 * player and re-applies every bonus. BuyArtifact makes a weighted random pick among unowned
 * artifacts. LevelUp raises a level and Salvage removes an artifact. Any change to an owned entry
 * follows the same order: remove its two bonuses, mutate the entry, then add the bonuses back, so
 * the player's totals always match the dictionary. Purchases and level-ups are also queued to the
 * server through BattleManager.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using gameRes;
using pritanex.game;
using pritanex;
using CodeStage.AntiCheat.ObscuredTypes;

public class ArtifactManager
{

    /// <summary>
    /// Invoked at the end of init, once the dictionary has been rebuilt and all bonuses re-applied.
    /// </summary>
    public static Action artifactRefreshData;

    /// <summary>
    /// Every entry's buffType bonus and AllDamageArtifact bonus are assumed to be applied to the
    /// player, so entries must not be added or removed without the matching AddBonus or RemoveBonus
    /// calls.
    /// </summary>
    private static Dictionary<int, ArtifactDataInfo> artifacts = new Dictionary<int, ArtifactDataInfo>();

    /// <summary>
    /// Placeholder built from a null config; getListArtifactDataInfo puts it at the head of every
    /// list it fills.
    /// </summary>
    private static ArtifactDataInfo emptyArtifactDataInfo = new ArtifactDataInfo(null);

    /// <summary>
    /// Zero until the first purchase. After each purchase a value in 1..9999 is drawn and used to
    /// seed the next purchase's roll.
    /// </summary>
    public static int nextArtifactSeed
    {
        get;
        private set;
    }

    /// <summary>
    /// Fixed ids that override the random pick for the first two purchases while
    /// GameSetManager.artifact_newHelp is 0.
    /// </summary>
    private static int _firstId = 21;
    private static int _secondId = 6;
    /// <summary>
    /// Set after the first scripted purchase so that the next purchase yields _secondId. It lives
    /// only in this static field and is not saved by this code.
    /// </summary>
    private static bool newHelperValue = false;
    

    /// <summary>
    /// Paired with RemoveBonus; callers pass the same magnitudes to both so that repeated
    /// recalculation leaves no residue.
    /// </summary>
    private static void AddBonus(BuffType buffType, float magnitude)
    {
        PlayerManager.instance.AddStatBuff(buffType, magnitude, true);
    }

    /// <summary>
    /// Returns without changes when no player is logged in, so the previous artifacts and their
    /// bonuses stay in place.
    /// </summary>
    public static void init()
    {
        LoginProxy loginProxy = (LoginProxy)NetManager.getProxyByName("loginProxy");

        if (loginProxy.currentPlayer == null)
        {
            return;
        }

        // Old bonuses must be removed before Clear; otherwise ApplyAllArtifactBonuses would add
        // them a second time.
        foreach (ArtifactDataInfo adInfo in artifacts.Values)
        {
            RemoveBonus(adInfo.buffType, adInfo.totalBonus);
            RemoveBonus(BuffType.AllDamageArtifact, adInfo.totalDamageBonusWithoutBoost);
        }
        artifacts.Clear();

        pritanex.game.Player player = loginProxy.currentPlayer;
        for (int i = 0; i < player.artifactLevels.Count; i ++)
        {
            ArtifactLevel pAritfactLv = player.artifactLevels[i];
            ArtifactsInfo ainfo = GameConfig.getModel<ArtifactsInfo>(pAritfactLv.artifactId);
            ArtifactDataInfo adInfo = new ArtifactDataInfo(ainfo);
            adInfo.relicsSpent = pAritfactLv.relicsSpent;
            adInfo.lv = pAritfactLv.level;

            // If the player's list repeats an id, the later entry replaces the earlier one.
            if (artifacts.ContainsKey((int)adInfo.id))
            {
                artifacts[(int)adInfo.id] = adInfo;
            }
            else
            {
                artifacts.Add((int)adInfo.id, adInfo);
            }
        }

        ApplyAllArtifactBonuses();

        if (artifactRefreshData != null)
        {
            artifactRefreshData();
        }
    }

    private static void ApplyAllArtifactBonuses()
    {
        foreach (ArtifactDataInfo adInfo in artifacts.Values)
        {
            AddBonus(adInfo.buffType, adInfo.totalBonus);
            AddBonus(BuffType.AllDamageArtifact, adInfo.totalDamageBonusWithoutBoost);
        }

        // Recomputed here because init goes through this method after every rebuild.
        resetTrophyCollectRelics();
    }

    /// <summary>
    /// Sets the relic-collection trophy to the relics held plus the relics spent on every owned
    /// artifact. Example: 50 held plus artifacts that cost 20 and 30 gives 100.
    /// </summary>
    public static void resetTrophyCollectRelics()
    {
        double totalRelics = PlayerManager.instance.currentDataInfo.relics;
        foreach (ArtifactDataInfo adInfo in artifacts.Values)
        {
            totalRelics += adInfo.totalRelicsSpent;
        }
        TrophyManager.instance.SetTrophyAmount(TrophyType.CollectRelics, totalRelics);
    }

    /// <summary>
    /// Returns false without changing anything when relics are short, when every configured
    /// artifact is already owned, or when every remaining artifact has zero weight. On success it
    /// deducts the cost, adds the artifact at level 1 with its bonuses, and updates the UI,
    /// trophies and tasks.
    /// </summary>
    public static System.Boolean BuyArtifact()
    {
        double artifactCost = NextArtifactCost;

        if (PlayerManager.instance.currentDataInfo.relics < artifactCost)
        {
            Debug.Log("没有足够的圣物购买神器");
            PromptTextEffect.ShowPrompt("没有足够的蟠桃购买神器!");
            return false;
        }
        Dictionary<int, ArtifactsInfo> allData = GameConfig.getDatas<ArtifactsInfo>();
        // A count comparison only; the loop below still filters by id.
        if (allData.Count <= artifacts.Count)
        {
            Debug.Log("没有神器可以购买了！");
            PromptTextEffect.ShowPrompt("没有神器可以购买了！");
            return false;
        }


        List<ArtifactsInfo> canBuyList = new List<ArtifactsInfo>();
        //稀有度总和
        int totalStarLevel = 0;
        foreach (ArtifactsInfo info in allData.Values)
        {
            //用于检测是否有可以购买的神器
            if (!artifacts.ContainsKey(info.id))
            {
                canBuyList.Add(info);
                // Weight is the distance of starLevel from 4. Star level 4 gets weight 0 and can
                // never be drawn, while star level 1 or 7 gets weight 3.
                totalStarLevel += Mathf.Abs(info.starLevel - 4);
            }
        }
        if (totalStarLevel == 0)
        {
            PromptTextEffect.ShowPrompt("没有神器可以购买了！");
            return false;
        }
        
        int resultRate; //目标稀有度
        // A stored seed makes the roll reproducible. With the default of 0 the current random
        // state is used.
        if (nextArtifactSeed > 0)
        {
            UnityEngine.Random.seed = nextArtifactSeed;
        }
        resultRate = UnityEngine.Random.Range(0, totalStarLevel);
        totalStarLevel = 0;
        for (int i = 0; i < canBuyList.Count; i++)
        {
            ArtifactsInfo info = canBuyList[i];
            totalStarLevel += Mathf.Abs(info.starLevel - 4);
            // Running sum compared with >, and resultRate is reused to hold the chosen id.
            // Example: weights 3 and 1 with a roll of 0..3 give the first entry for 0 to 2 and the
            // second for 3.
            if (totalStarLevel > resultRate)
            {
                resultRate = info.id;
                break;
            }
        }
        // Tutorial override. The first purchase with nothing owned forces _firstId; the next
        // purchase forces _secondId, then the flag is saved so that later purchases stay random.
        if (GameSetManager.artifact_newHelp == 0)
        {
            if (ArtifactManager.artifacts.Count == 0 && !newHelperValue)
            {
                resultRate = _firstId;
                newHelperValue = true;
            }
            else if (newHelperValue)
            {
                resultRate = _secondId;
                GameSetManager.artifact_newHelp = 1;
                GameSetManager.saveValue();
            }
        }
        Debug.Log("神器Id:" + resultRate);
        ArtifactsInfo ainfo = GameConfig.getModel<ArtifactsInfo>(resultRate);
        // The next seed is drawn from the seeded stream. Random is then reseeded from the tick
        // count so that other random calls do not follow the artifact sequence.
        nextArtifactSeed = UnityEngine.Random.Range(1,10000);
        UnityEngine.Random.seed = Environment.TickCount;
        // The price is recorded as relicsSpent, which resetTrophyCollectRelics and the salvage
        // prompt rely on.
        PlayerManager.instance.currentDataInfo.AddRelic(-artifactCost);
        ArtifactDataInfo adInfo = new ArtifactDataInfo(ainfo);
        adInfo.relicsSpent += artifactCost;
        adInfo.lv = 1;
        artifacts.Add((int)adInfo.id, adInfo);
        AddBonus(adInfo.buffType, adInfo.totalBonus);
        AddBonus(BuffType.AllDamageArtifact, adInfo.totalDamageBonusWithoutBoost);

        // 更新神器列表那边的界面
        if (menuUI.refreshListHandler != null)
        {
            menuUI.refreshListHandler();
        }

        // Queued into BattleManager's batched level-up report rather than sent at once.
        BattleManager.instance.addLevelUpToList(ModelType.ARTIFACT, (int)adInfo.id, (int)adInfo.lv, adInfo.relicsSpent);

        TrophyManager.instance.UpdateOwnedArtifactTrophy();

        //TASK
        EverydayTaskProxy taskProxy = (EverydayTaskProxy)NetManager.getProxyByName("everydayTaskProxy");
        taskProxy.addProgress(EverydayTaskType.buyOrLvUpArtifact, 1);
        ActiveManager.instance.addProgress(ActiveType.buyOrLvUpArtifactNum, 1);

        UIManager.showUI("ui/artifactUI/ArtifactTipUI");
        GameObject tipObj = UIManager.getUI("ui/artifactUI/ArtifactTipUI");
        AritfactTipUI tipView = tipObj.GetComponent<AritfactTipUI>();
        if (tipView != null)
        {
            tipView.setData(adInfo);
        }
        return true;
    }

    /// <summary>
    /// Unknown ids are ignored. The relic check runs before the max-level check, so a player at max
    /// level without enough relics sees the relics prompt instead.
    /// </summary>
    public static void LevelUp(int id)
    {
        if (!artifacts.ContainsKey(id))
        {
            return;
        }

        ArtifactDataInfo adInfo = artifacts[id];
        double cost = adInfo.levelUpCost;

        if (PlayerManager.instance.currentDataInfo.relics < cost)
        {
            Debug.Log("没有足够的圣物购买神器");
            PromptTextEffect.ShowPrompt("没有足够的蟠桃购买神器!");
            return;
        }

        if (adInfo.AtMaxLevel)
        {
            Debug.Log("神器到达最高等级");
            PromptTextEffect.ShowPrompt("神器到达最高等级!");
            return;
        }

        // The bonuses are removed while lv still holds the old level and added back after lv++, so
        // the player gains exactly the difference between the two levels.
        RemoveBonus(adInfo.buffType, adInfo.totalBonus);
        RemoveBonus(BuffType.AllDamageArtifact, adInfo.totalDamageBonusWithoutBoost);
        // levelUpCost is read again before lv changes, so the deducted amount and the recorded
        // amount both equal the checked cost.
        PlayerManager.instance.currentDataInfo.AddRelic(-adInfo.levelUpCost);
        adInfo.relicsSpent += adInfo.levelUpCost;
        adInfo.lv++;
        AddBonus(adInfo.buffType, adInfo.totalBonus);
        AddBonus(BuffType.AllDamageArtifact, adInfo.totalDamageBonusWithoutBoost);

        //刷新神器伤害
        if (ActionManager.artifactAttributeChangeEvent != null)
        {
            ActionManager.artifactAttributeChangeEvent((int)adInfo.id);
        }

        BattleManager.instance.addLevelUpToList(ModelType.ARTIFACT, (int)adInfo.id, (int)adInfo.lv, adInfo.relicsSpent);

        //TASK
        EverydayTaskProxy taskProxy = (EverydayTaskProxy)NetManager.getProxyByName("everydayTaskProxy");
        taskProxy.addProgress(EverydayTaskType.buyOrLvUpArtifact, 1);
        ActiveManager.instance.addProgress(ActiveType.buyOrLvUpArtifactNum, 1);
    }

    private static void RemoveBonus(BuffType buffType, float magnitude)
    {
        PlayerManager.instance.RemoveStatBonus(buffType, magnitude, true);
    }

    /// <summary>
    /// Replaces the dictionary with an empty one; no bonus is removed here.
    /// </summary>
    public static void ResetArtifacts()
    {
        artifacts = new Dictionary<int, ArtifactDataInfo>();
    }

    /// <summary>
    /// Requires diamonds equal to salvageCost and opens the pay UI when they are short. On success
    /// it shows the relic amount, removes the bonuses and drops the entry.
    /// </summary>
    public static void Salvage(int id)
    {
        if (!artifacts.ContainsKey(id))
        {
            return;
        }

        ArtifactDataInfo adInfo = artifacts[id];
        int cost = adInfo.salvageCost;

        if (!PlayerManager.instance.currentDataInfo.CheckIfEnoughDiamond(cost, "Salvage." + id))
        {
            UIManager.showUI("ui/mallUI/PayBoxUI");
            Debug.Log("没有足够的钻石赎回神器!");
            return;
        }

        string content = "你已重新利用 [XXX] 个。";
        string contentRelic = "已发放 <color=#44c2ebff>[YYY]</color> 件蟠桃。";

        if (adInfo.totalRelicsSpent > 1)
        {
            contentRelic = "已发放 <color=#44c2ebff>[YYY]</color> 件蟠桃。";
        }
        
        content = content.Replace("[XXX]", adInfo.info.name);
        // The prompt shows totalRelicsSpent, read before relicsSpent is zeroed below.
        contentRelic = contentRelic.Replace("[YYY]", string.Empty + adInfo.totalRelicsSpent);

        PromptTextEffect.ShowPrompt(contentRelic);

        adInfo.relicsSpent = 0;
        // lv is still unchanged at this point, so the removed amounts equal those that were added
        // for this level.
        RemoveBonus(adInfo.buffType, adInfo.totalBonus);
        RemoveBonus(BuffType.AllDamageArtifact, adInfo.totalDamageBonusWithoutBoost);
        adInfo.lv = 0;
        artifacts.Remove((int)adInfo.id);

        // 更新神器列表那边的界面
        if (menuUI.refreshListHandler != null)
        {
            menuUI.refreshListHandler();
        }
    }

    /// <summary>
    /// Sum of artifact damage bonuses scaled by the boost. Example: 2.0 × (1 + 0.5) = 3.0.
    /// </summary>
    public static double ArtifactDamageBonus
    {
        get
        {
            return PlayerManager.instance.GetStatBonus(BuffType.AllDamageArtifact)
                * (1 + PlayerManager.instance.GetStatBonus(BuffType.ArtifactDamageBoost));
        }
    }

    /// <summary>
    /// With n = owned + 1 the cost is floor(n × base^n). Example: with a base of 2 and two
    /// artifacts owned, n = 3 and the cost is 3 × 8 = 24.
    /// </summary>
    public static double NextArtifactCost
    {
        get
        {
            int temLen = artifacts.Count + 1;
            return Math.Floor(temLen * Math.Pow(GameServerVars.artifactCostBase, temLen));
        }
    }

    /// <summary>
    /// Appends to the caller's list without clearing it: the placeholder first, then the owned
    /// artifacts in dictionary order.
    /// </summary>
    public static void getListArtifactDataInfo(List<ArtifactDataInfo> list)
    {
        list.Add(emptyArtifactDataInfo);
        foreach (ArtifactDataInfo adInfo in artifacts.Values)
        {
            list.Add(adInfo);
        }
    }

    //判断是否该显示新加标签
    public static bool getShowNewImage()
    {
        // True only when some configured artifact is unowned and the player's relics cover the
        // next cost. Zero-weight artifacts are not checked here.
        Dictionary<int, ArtifactsInfo> allData = GameConfig.getDatas<ArtifactsInfo>();
        if (allData.Count <= artifacts.Count)
        {
            return false;
        }

        double artifactCost = NextArtifactCost;

        if (PlayerManager.instance.currentDataInfo.relics >= artifactCost)
        {
            return true;
        }

        return false;
    }

    public static int ownedArtifactCount()
    {
        return artifacts.Count;
    }

    public static bool checkId(int id)
    {
        return artifacts.ContainsKey(id);
    }
}
