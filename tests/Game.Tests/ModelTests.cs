using System;
using System.Collections.Generic;
using System.IO;
using gameRes;
using pritanex.game;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ModelTests
{
    // A fresh scene over a config of the player row plus res, with the views given as path/type
    // pairs.
    static void startGame(GameResource res, params string[] views)
    {
        EngineLoop.Reset();
        string dir = Path.Combine(Path.GetTempPath(), "modelTests" + Guid.NewGuid().ToString("N"));
        for (int i = 0; i < views.Length; i += 2)
        {
            string file = Path.Combine(dir, "Resources", views[i] + ".prefab");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, views[i + 1]);
        }
        Application.dataPath = dir;
        Application.persistentDataPath = dir;
        res.heroInfos.Add(new HeroInfo { id = 1000, name = "p", des = "", cost = 5, costMultiplier = 1.074, attack = 1, attackTime = 1 });
        GameControl.gameConfig = res;
        GameConfig.parse();
        NetManager.init();
        (NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy).datas = new List<DailyQuest>();
        StatisticsManager.init();
        GameControl.isGameLoaded = true;
        Global.goldSyncServer = 0; // no gold of an earlier game waits for the server
    }

    // The logged-in player (as the login leaves it before the main scene), then the managers the
    // model classes call.
    static void startManagers(Player player)
    {
        (NetManager.getProxyByName("loginProxy") as LoginProxy).currentPlayer = player;
        new GameObject("heroManager").AddComponent<HeroManager>();
        new GameObject("playerManager").AddComponent<PlayerManager>();
        new GameObject("enemyManager").AddComponent<EnemyManager>();
        new GameObject("battleManager").AddComponent<BattleManager>();
        new GameObject("trophyManager").AddComponent<TrophyManager>();
        new GameObject("activeManager").AddComponent<ActiveManager>();
    }

    // A hero loaded at level 5 costs cost * 1.1^5 for one level and the geometric sum for ten;
    // after HeroManager levels it by ten its DPS is attack * 15 / attackTime.
    [Fact]
    public void HeroUpgradeCostAndDps()
    {
        GameResource res = new GameResource();
        res.heroInfos.Add(new HeroInfo { id = 1001, name = "h", des = "", cost = 100, costMultiplier = 1.1, attack = 6, attackTime = 2 });
        Player player = new Player();
        player.heroLevels.Add(new HeroLevel { heroId = 1001, level = 5 });
        startGame(res, "ani/hero/1001", "MeleeHero", "ani/effect/sceneEffect/lvUpHeroEffect", "EffectSprite");
        startManagers(player);
        HeroManager.instance.init();
        HeroDataInfo hdi = HeroManager.instance.getHeroDataInfo(1001);

        double ten = Math.Ceiling(100 * Math.Pow(1.1, 5) * (Math.Pow(1.1, 10) - 1) / 0.1);
        Assert.Equal(Math.Ceiling(100 * Math.Pow(1.1, 5)), hdi.GetUpgradeCostByLevel(5));
        Assert.Equal(ten, hdi.GetUpgradeCostByMultiLevels(10));

        PlayerManager.instance.currentDataInfo.AddGold(ten + 1);
        HeroManager.instance.UpgradeHero(1001, 10);
        Assert.Equal(15, (int)hdi.heroLevel);
        Assert.Equal(1, PlayerManager.instance.currentDataInfo.gold, 6);
        Assert.Equal(45, (double)hdi.currentDPS, 6);
        Assert.Equal(45, (double)HeroManager.instance.currentAllHeroDPS, 6);
    }

    // An owned level 2 artifact levels up for costCoeff * 3^costExpo relics and then adds three
    // times its damageBonus to the artifact damage bonus.
    [Fact]
    public void ArtifactLevelUpCostAndDamageBonus()
    {
        GameResource res = new GameResource();
        res.artifactsInfo.Add(new ArtifactsInfo { id = 3, name = "a", maxLv = 10, bonusType = "GoldAll", starLevel = 1, effectPerLv = 0.1, damageBonus = 0.5, costCoeff = 2, costExpo = 2 });
        Player player = new Player();
        player.artifactLevels.Add(new ArtifactLevel { artifactId = 3, level = 2, relicsSpent = 10 });
        startGame(res);
        startManagers(player);
        PlayerManager.instance.currentDataInfo.AddRelic(20);
        ArtifactManager.ResetArtifacts();
        ArtifactManager.init();
        Assert.Equal(1.0, ArtifactManager.ArtifactDamageBonus, 6);

        ArtifactManager.LevelUp(3);
        Assert.Equal(2, (double)PlayerManager.instance.currentDataInfo.relics, 6);
        Assert.Equal(1.5, ArtifactManager.ArtifactDamageBonus, 6);
    }

    // Today's pass-stage task counts passed stages until it is complete, and then the base reward
    // can be claimed.
    [Fact]
    public void ActiveTaskProgressReachesCompletion()
    {
        GameResource res = new GameResource();
        for (int week = 1; week <= 7; week++)
            res.activeTaskInfo.Add(new gameRes.ActiveTaskInfo { week = week, passStageNum = 3, useSkillNum = "0", useShopSkillNum = "0",
                completeBasicRewardConditions = "1", completeAdditionalRewardConditions = "1" });
        startGame(res);
        ActiveManager am = new GameObject("activeManager").AddComponent<ActiveManager>();
        EngineLoop.RunFrame();
        ActiveDataInfo task = am.getActiveDataInfoByType(1)[0];

        am.addProgress(ActiveType.passStageNum, 2);
        Assert.Equal(2, am.checkGetRewardStatus(1));
        am.addProgress(ActiveType.passStageNum, 2);
        Assert.True(task.isComplete);
        Assert.Equal(3, task.currentNum);
        Assert.Equal(3, am.checkGetRewardStatus(1));
    }

    // A login (a new or another player) loads the trophies as the server gives them, though the
    // progress before was higher.
    [Fact]
    public void ALoginReplacesHigherTrophyProgress()
    {
        GameResource res = new GameResource();
        foreach (TrophyType type in new[] { TrophyType.MonsterKill, TrophyType.CollectRelics })
            res.trophiesInfo.Add(new TrophiesInfo { trophiesInfoID = type.ToString(), name = "[XXX]", goal1 = 10, goal2 = 20, goal3 = 30, goal4 = 40, goal5 = 50 });
        Player player = new Player();
        player.trophyInfos.Add(new TrophyInfoFromServer { trophyId = (int)TrophyType.MonsterKill, progress = 25 });
        startGame(res);
        GameControl.resetLoginDelegate = null;
        (NetManager.getProxyByName("loginProxy") as LoginProxy).currentPlayer = player;
        new GameObject("playerManager").AddComponent<PlayerManager>();
        new GameObject("trophyManager").AddComponent<TrophyManager>();
        EngineLoop.RunFrame();
        TrophyDataInfo kills = TrophyManager.instance.GetTrophyDataInfo(TrophyType.MonsterKill);
        Assert.Equal(2, kills.goalsCompleted);

        Player other = new Player();
        other.trophyInfos.Add(new TrophyInfoFromServer { trophyId = (int)TrophyType.MonsterKill, progress = 5 });
        (NetManager.getProxyByName("loginProxy") as LoginProxy).currentPlayer = other;
        GameControl.resetLoginDelegate();
        Assert.Equal(5, kills.currentProgress);
        Assert.Equal(0, kills.goalsCompleted);
    }
}
