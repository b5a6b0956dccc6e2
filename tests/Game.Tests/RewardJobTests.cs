using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The reward and competition jobs (J30-J40) played on the shared game: the welfare panel's tabs,
// the active tasks, the rank list, the week battle and the tap battle.
[Collection("game")]
public class RewardJobTests
{
    readonly GameFixture game;

    public RewardJobTests(GameFixture game)
    {
        this.game = game;
    }

    static T Find<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    static void Click(Component c)
    {
        EventSystem.Click(c.gameObject);
        EngineLoop.RunFrame();
    }

    static PlayerDataInfo Me { get { return PlayerManager.instance.currentDataInfo; } }

    // Opens the welfare panel on a tab by a click on the tab's toggle.
    static void Welfare(WelfareType tab)
    {
        GameFixture.Do("click welfareBtn");
        GameFixture.RunUntil(() => Find<WelfareButtonListCell>() != null && Find<WelfareButtonListCell>().type() != WelfareType.WelfareType_none);
        Frames(2);
        Click(Find<WelfareUI>().GetComponentsInChildren<WelfareButtonListCell>().First(c => c.type() == tab).btn);
        Frames(2);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            EngineLoop.RunFrame();
    }

    static void CloseWelfare()
    {
        Click(Find<WelfareUI>().closeButton);
        Assert.False(GameFixture.Shown("welfareUI"));
    }

    // Diamonds the server learns with the next stage report, as the game sends them.
    static void GiveDiamonds(int n)
    {
        Me.AddDiamond(n);
        (NetManager.getProxyByName("battleProxy") as BattleProxy).sendBattleStage();
    }

    [Fact]
    public void LoginRewardTabPaysTodaysReward()
    {
        Welfare(WelfareType.WelfareType_loginReward);
        GameFixture.RunUntil(() => Find<LoginRewardListCell>() != null);
        LoginRewardListCell today = Find<LoginRewardUI>().GetComponentsInChildren<LoginRewardListCell>().Single(c => c.btn.interactable);
        double gold = Me.gold;
        Click(today.btn);
        // Day 1 pays an hour of offline gold, at least 1 a second.
        GameFixture.RunUntil(() => !today.btn.gameObject.activeSelf);
        Assert.True(Me.gold >= gold + 3600);
        Assert.False(WelfareHelper.checkLoginReward());
        CloseWelfare();
    }

    // Starts of the program with a player of their own: after a quit, the next start shows the
    // sign-in box; left open while the app is away long enough to log in again, it closes with the
    // scene and so does the offline gold it opens; at the next start closing it shows the offline
    // gold, paid when the popup closes by itself.
    [Fact]
    public void ComingBackShowsSignInBoxThenOfflineGold()
    {
        string prefs = Path.Combine(Path.GetDirectoryName(game.Prefs), "prefsBack");
        Assert.Contains("  (input) nameText | ", Host(prefs, "wait 6\nclick enterBtn\nwait 6\nui\ntype nameText Back\nclick sendBtn\nwait 4\nquit\n"));
        string away = Host(prefs, "wait 6\nclick enterBtn\nwait 6\nbackground 16\nwait 6\nclick enterBtn\nwait 6\nui\nquit\n");
        Assert.Contains("[loginRewardBox(Clone)]", away);
        Assert.DoesNotContain("[exception]", away);
        string output = Host(prefs, "wait 6\nclick enterBtn\nwait 6\nclick okBtn\nwait 1\nclick closeBtn\nwait 1\nui\nwait 4.5\nui\nquit\n");
        Assert.Contains("消息类型:MSG_ID_LOGIN_REWARD", output);
        int popup = output.IndexOf("在您离开的");
        Assert.True(popup > 0);
        Assert.Contains("离线铜钱获得", output.Substring(popup));
        Assert.DoesNotContain("offlineGoldUI", output.Substring(popup));
    }

    string Host(string prefs, string commands)
    {
        return GameFixture.Host(game.Assets, prefs, "WindowsEditor", "", commands);
    }

    [Fact]
    public void DailyTaskPaysItsRewardAndPaidRefreshDrawsNewTasks()
    {
        EverydayTaskProxy tasks = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
        pritanex.game.DailyQuest quest = tasks.datas.First(q => !q.isOver && q.questId != (int)EverydayTaskType.fairyBox);
        tasks.addProgress((EverydayTaskType)quest.questId, 100);
        Welfare(WelfareType.WelfareType_everydayTask);
        GameFixture.RunUntil(() => Find<EverydayTaskCellUI>() != null);
        double before = Me.gold + Me.diamonds + Me.relics;
        gameRes.ResDailyQuest res = GameConfig.getModel<gameRes.ResDailyQuest>(quest.questId);
        Click(Find<EverydayTaskUI>().GetComponentsInChildren<EverydayTaskCellUI>().Single(c => c.desText.text == res.desc.Replace("[###]", res.count.ToString())).getRewardBtn);
        GameFixture.RunUntil(() => quest.isOver);
        Assert.True(Me.gold + Me.diamonds + Me.relics > before);

        // Within a day of the last draw a refresh costs 100 diamonds.
        GiveDiamonds(100);
        int diamonds = (int)Me.diamonds;
        var old = tasks.datas;
        Click(Find<EverydayTaskUI>().refreshBtn);
        GameFixture.RunUntil(() => tasks.datas != old);
        Assert.Equal(diamonds - 100, (int)Me.diamonds);
        CloseWelfare();
    }

    [Fact]
    public void ActiveTasksShowTodaysTasksAndPayTheBaseReward()
    {
        GiveDiamonds(0);
        GameFixture.Do("click activeTaskBtn");
        ActiveTaskUI panel = Find<ActiveTaskUI>();
        Assert.Equal(3, panel.baseTask.GetComponentsInChildren<ActiveTaskInfoUI>().Count(t => t.taskText.text.Length > 0));
        var tasks = ActiveManager.instance.getActiveDataInfoByType(1);
        Assert.Equal(tasks.All(t => t.isComplete), panel.baseTask.getRewardBtn.interactable);

        // The tasks are completed here at once, as play counts them.
        foreach (ActiveDataInfo task in tasks)
            ActiveManager.instance.addProgress(task.type, task.maxNum, task.useSkillId == 0 ? -1 : task.useSkillId);
        GameFixture.Do("click activeUI/closeBtn");
        GameFixture.Do("click activeTaskBtn");
        int diamonds = (int)Me.diamonds;
        GameFixture.Do("click baseRewardBtn");
        GameFixture.RunUntil(() => (int)Me.diamonds == diamonds + ActiveManager.instance.currentActiveTaskInfo.diamond);
        Assert.True(GameFixture.Shown("BaseRewardUI"));
        Assert.False(GameFixture.Shown("activeUI"));
        Click(Find<BaseRewardUI>().closeBtn);
        // Claimed once, it shows as claimed.
        GameFixture.Do("click activeTaskBtn");
        Assert.Equal(1, ActiveManager.instance.checkGetRewardStatus(1));
        Assert.False(Find<ActiveTaskUI>().baseTask.getRewardBtn.interactable);
        GameFixture.Do("click activeUI/closeBtn");
    }

    // A new player's taps raise today's active tasks (the tap count or the anger level, open from
    // stage 3: one of them is there every day), and the progress the game sends every 30 s is there
    // again at the next start.
    [Fact]
    public void ActiveTasksCountTapsAndComeBackAtTheNextStart()
    {
        string prefs = Path.Combine(Path.GetDirectoryName(game.Prefs), "prefsActive");
        string play = string.Concat(Enumerable.Repeat(string.Concat(Enumerable.Repeat("tap\n", 50)) + "click item0/lvUpBtn\nclick item0/lvUpBtn\nclick item0/lvUpBtn\n", 15));
        string played = Host(prefs, "wait 6\nclick enterBtn\nwait 6\ntype nameText Busy\nclick sendBtn\nwait 4\nclick menuBtn\nclick playerBtn\n" + play + "wait 1\nclick activeTaskBtn\nui\nquit\n");
        string back = Host(prefs, "wait 6\nclick enterBtn\nwait 6\nclick activeTaskBtn\nui\nquit\n");
        Assert.Contains("MSG_ID_ACTIVE_TASK_PROGRESS", played);
        Assert.Matches(@"(点击超过500次|怒气条达到3级)\s+progressText: <color=#\w+>[1-9]", played);
        Assert.Matches(@"progressText: <color=#\w+>[1-9]", back);
    }

    [Fact]
    public void TrophyClaimPaysItsDiamonds()
    {
        GiveDiamonds(0);
        TrophyDataInfo trophy = TrophyManager.instance.GetTrophyDataInfo(TrophyType.CollectGold);
        Me.AddGold(trophy.goals[trophy.goalsCompleted]);
        Welfare(WelfareType.WelfareType_trophy);
        TrophyListCell cell = null;
        GameFixture.RunUntil(() => (cell = Find<TrophyUI>().GetComponentsInChildren<TrophyListCell>().FirstOrDefault(c => c.nameText.text == trophy.getName())) != null);
        int diamonds = (int)Me.diamonds, reward = trophy.rewards[trophy.goalsCollected];
        Click(cell.btn);
        GameFixture.RunUntil(() => (int)Me.diamonds == diamonds + reward);
        Assert.False(trophy.newTrophy);
        CloseWelfare();
    }

    [Fact]
    public void FirstLuckBoxOpensFreeAndTheNextAsksForDiamonds()
    {
        Welfare(WelfareType.WelfareType_luckBox);
        GameFixture.RunUntil(() => Find<LuckBoxUI>() != null);
        LuckBoxUI board = Find<LuckBoxUI>();
        LuckBoxProxy boxes = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
        Assert.Equal(0, boxes.openCount);
        Assert.Contains("  (pointer) cells4", GameFixture.UI());
        GameFixture.Do("click cells4");
        GameFixture.RunUntil(() => boxes.openCount == 1);
        Assert.Equal(4, boxes.boxList[0].showIndex);
        Assert.True(board.cells[4].openImage.gameObject.activeSelf);

        // The second box costs 20: the price is asked first, then the player without them goes to the shop.
        Me.modifyDiamond(0);
        GiveDiamonds(0);
        Click(board.cells[5]);
        Assert.Contains(">20<", Find<MessageBoxUI>().showText.text);
        Click(Find<MessageBoxUI>().btn);
        Assert.True(GameFixture.Shown("PayBoxUI"));
        Assert.Equal(1, boxes.openCount);
        Click(Find<PayBoxUI>().closeBtn);
        Assert.False(GameFixture.Shown("messageBox"));
        CloseWelfare();
    }

    [Fact]
    public void ALuckBoxOfAHeroWeaponShowsItThenTheEffectCloses()
    {
        // The open reply of a box that holds one weapon of hero 1001, as the server stand-in sends it.
        Welfare(WelfareType.WelfareType_luckBox);
        LuckBoxProxy boxes = NetManager.getProxyByName("LuckBoxProxy") as LuckBoxProxy;
        GameFixture.RunUntil(() => boxes.boxList != null && Find<RewardIconEffectUI>() == null);
        int opened = boxes.openCount, had = HeroManager.instance.getWeapon(1001);
        pritanex.game.MessageBody reply = new pritanex.game.MessageBody { messageType = pritanex.game.MessageType.MSG_ID_OPEN_LUCKBOX, messageCode = pritanex.game.MessageCode.OK,
            scOpenLuckBox = new pritanex.game.SCOpenLuckBox { type = pritanex.game.LuckBoxType.luck_weapon, index = -1 } };
        reply.scOpenLuckBox.heroLevels.Add(new pritanex.game.HeroLevel { heroId = 1001, amount = had + 1 });
        Proxy.netEventManager.dispatchEvent(reply.messageType.ToString(), reply);
        Frames(2);
        Assert.Equal(had + 1, HeroManager.instance.getWeapon(1001));
        Assert.Equal("  numText: 1", GameFixture.UI().SkipWhile(l => l != "[rewardIconEffectUI(Clone)]").ElementAt(1));
        GameFixture.RunUntil(() => Find<RewardIconEffectUI>() == null, 5);

        // The server stand-in never dealt that box: the game goes back to what it holds.
        boxes.openCount = opened;
        HeroManager.instance.refreshHeroWeapon(new System.Collections.Generic.List<pritanex.game.HeroLevel> { new pritanex.game.HeroLevel { heroId = 1001, amount = had } });
        CloseWelfare();
    }

    [Fact]
    public void RebateTiersStayClosedWithoutPaymentAndPayButtonOpensTheMall()
    {
        // The tab shows the payment total the panel asks for when it opens.
        bool told = false;
        Action<pritanex.game.SCShowTotalPayment> tell = sc => told = true;
        ActionManager.showTotalPayment += tell;
        GameFixture.Do("click welfareBtn");
        GameFixture.RunUntil(() => told);
        ActionManager.showTotalPayment -= tell;
        Welfare(WelfareType.WelfareType_totalPayReward);
        PayBagUI bag = Find<PayBagUI>();
        Assert.Equal("0元", bag.currentRMBText.text);
        Assert.All(bag.bagInfoList, tier => Assert.False(tier.getBtn.interactable));
        Click(bag.payBtn);
        GameFixture.RunUntil(() => GameFixture.Shown("mallUI"));
        Frames(2);
        Assert.False(GameFixture.Shown("welfareUI"));
        Click(Find<MallUI>().closeBtn);
    }

    [Fact]
    public void MonthCardBuyIsNotPaid()
    {
        GameFixture.Do("click monthCardBtn");
        GameFixture.RunUntil(() => Find<MonthCardUI>() != null && Find<MonthCardUI>().diamondStatsText.text != "");
        Assert.Equal("未解锁", Find<MonthCardUI>().diamondStatsText.text);
        int diamonds = (int)Me.diamonds;
        GameFixture.Do("click monthCardBuyBtn");
        for (int i = 0; i < 30; i++) EngineLoop.RunFrame();
        Assert.False(GameFixture.Shown("welfareUI"));
        Assert.False(ShopManager.isPayMonthCard());
        Assert.Equal(diamonds, (int)Me.diamonds);
    }

    // Opens the welfare panel on the rank tab, listed from stage 8 on.
    static RankUI Rank()
    {
        int stage = BattleManager.instance.maxStage;
        BattleManager.instance.maxStage = 8;
        Welfare(WelfareType.WelfareType_rank);
        BattleManager.instance.maxStage = stage;
        GameFixture.RunUntil(() => Find<RankUI>() != null && Find<RankCellUI>() != null);
        return Find<RankUI>();
    }

    [Fact]
    public void RankRewardOnceADayAndAnotherPlayersArtifacts()
    {
        RankUI rank = Rank();
        int diamonds = (int)Me.diamonds;
        Click(rank.getRewardTodayBtn);
        GameFixture.RunUntil(() => Me.diamonds > diamonds);
        Assert.True(GameFixture.Shown("rewardUI"));
        Assert.False(rank.getRewardTodayBtn.interactable);
        Click(Find<RewardUI>().closeBtn);

        Click(Find<RankCellUI>().checkBtn);
        Assert.EndsWith("的资料", Find<ArtifactRemoteUI>().tileText.text);
        Click(Find<ArtifactRemoteUI>().closeBtn);
        CloseWelfare();
    }

    // The reward tiers open from the rank list and from the week-battle panel, and close back to it.
    [Fact]
    public void RewardTiersOpenFromTheRankListAndTheWeekBattlePanel()
    {
        Click(Rank().checkRewardBtn);
        Assert.Equal(new[] { "NO.1", "2-3", "4-10", "11-50", "51-200", "201+" }, Find<RankRewardUI>().ris.Select(r => r.rankText.text));
        GameFixture.Do("click rankRewardUI/closeBtn");
        Assert.False(GameFixture.Shown("rankRewardUI"));
        Assert.True(GameFixture.Shown("rankUI"));
        CloseWelfare();

        if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday) return;
        pritanex.game.Player me = GameFixture.Login().currentPlayer;
        int games = me.newGameCount;
        me.newGameCount = Math.Max(1, games);
        GameFixture.RunUntil(() => GameFixture.Shown("weekBattleBtn"));
        GameFixture.Do("click weekBattleBtn");
        // The join panel while joining is open, the ranking once joined.
        GameFixture.RunUntil(() => GameFixture.Shown("seeRewardBtn"));
        GameFixture.Do("click seeRewardBtn");
        Assert.Equal("NO.1", Find<WeekBattleRankRewardUI>().wbris[0].rankText.text);
        Assert.False(GameFixture.Shown("weekBattleJoinUI") || GameFixture.Shown("weekBattleRankUI"));
        GameFixture.Do("click weekBattleRewardUI/closeBtn");
        string panel = GameFixture.Shown("weekBattleJoinUI") ? "weekBattleJoinUI" : "weekBattleRankUI";
        Assert.True(GameFixture.Shown(panel));
        GameFixture.Do("click " + panel + "/closeBtn");
        Assert.False(GameFixture.Shown("weekBattleJoinUI") || GameFixture.Shown("weekBattleRankUI"));
        me.newGameCount = games;
    }

    // The server serves the week battle with --battles; joining is open Monday to Saturday.
    [Fact]
    public void WeekBattleJoinIsARebirthIntoTheRanking()
    {
        if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday) return;
        GameFixture.Login().currentPlayer.newGameCount = Math.Max(1, GameFixture.Login().currentPlayer.newGameCount);
        GameFixture.RunUntil(() => GameFixture.Shown("weekBattleBtn"));
        GameFixture.Do("click weekBattleBtn");
        GameFixture.Do("click joinBtn");
        GameFixture.Do("click startBtn");
        int games = GameFixture.Login().currentPlayer.newGameCount;
        GameFixture.Do("click okBtn");
        GameFixture.RunUntil(() => GameFixture.Login().currentPlayer.newGameCount == games + 1);
        Assert.Equal(1, (int)BattleManager.instance.currentStage);
        GameFixture.Do("click weekBattleBtn");
        GameFixture.RunUntil(() => Find<WeekBattleRankUI>() != null && Find<WeekBattleRankCellUI>() != null);
        Assert.Contains("Hero", Find<WeekBattleRankCellUI>().nameText.text);
        Click(Find<WeekBattleRankUI>().closeBtn);
    }

    // The server serves the daily tap battle with --battles.
    [Fact]
    public void TapBattlePaysByTheDrumsHit()
    {
        GiveDiamonds(0);
        int diamonds = (int)Me.diamonds;
        GameFixture.RunUntil(() => GameFixture.Shown("tapBattleBtn"));
        GameFixture.Do("click tapBattleBtn");
        GameFixture.Do("click joinBattleBtn");
        GameFixture.RunUntil(() => TapBattleManager.instance.startBattling);
        Assert.Contains("  (pointer) goldDrum", GameFixture.UI());
        for (int i = 0; i < 2000 && TapBattleManager.instance.time > 0; i++)
        {
            GameFixture.Do("click goldDrum");
            GameFixture.Do("click cirtDrum");
        }
        int score = TapBattleManager.instance.currentQteScore;
        GameFixture.RunUntil(() => Find<TapBattleGetRewardUI>() != null);
        Assert.True(score > 100);
        GameFixture.RunUntil(() => (int)Me.diamonds == diamonds + GameConfig.getTapBattleReward(score).diamond);
        GameFixture.Do("click getRewardBtn");
        Assert.False(TapBattleManager.instance.startBattling);
        Assert.False(GameFixture.Shown("tapBattleGetRewardUI"));
        GameFixture.RunUntil(() => !GameFixture.Shown("tapBattleBtn"));
    }
}
