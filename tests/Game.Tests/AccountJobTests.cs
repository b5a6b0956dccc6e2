/*
 * Each fact drives the fixture's shared game with GameFixture.Do commands and button clicks, waits
 * with GameFixture.RunUntil, and then checks view text, PlayerPrefs, player data or files. xUnit
 * builds a new instance for each fact, so the constructor's GameFixture.Settle runs before every
 * one of them. OpenMall, OpenStatistics and CloseAll repeat the paths that several facts share.
 * The last facts start separate game hosts from a script of commands and read back their text
 * output instead. PlayOnIPhones keeps both of its outputs in a static field so three facts share
 * one run, and the notice fact first starts its own game server on a free port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The mall, diamond purchases, profile, notices and session jobs, played on the live game of the
// fixture through the views' buttons; platform starts (iPhone) as the host runs them.
[Collection("game")]
public class AccountJobTests
{
    /// <summary>
    /// Used only for its Prefs and Assets paths; the game itself is reached through the managers'
    /// static instances.
    /// </summary>
    readonly GameFixture game;
    /// <summary>
    /// Read again on every use, so it follows whichever data info PlayerManager holds at that
    /// moment, also after a reload.
    /// </summary>
    PlayerDataInfo me { get { return PlayerManager.instance.currentDataInfo; } }

    public AccountJobTests(GameFixture game)
    {
        this.game = game;
        GameFixture.Settle();
    }

    static T Find<T>() where T : Component
    {
        // Returns null while no such component exists, which the waits in OpenMall rely on before
        // the panel is built.
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    static void Click(Component c)
    {
        EventSystem.Click(c.gameObject);
        // Two frames pass before the caller looks at the result, one more than the Click in
        // BattleJobTests.
        EngineLoop.RunFrame();
        EngineLoop.RunFrame();
    }

    // Diamonds the way the game reports them: the local total rides the next stage message.
    void GiveDiamonds(int n)
    {
        me.AddDiamond(n);
        (NetManager.getProxyByName("battleProxy") as BattleProxy).sendBattleStage();
    }

    MallUI OpenMall()
    {
        // The mall counts as open only once its pay tab has filled the first pack's label, so
        // callers can read the pack list at once.
        GameFixture.Do("click mallBtn");
        // The && stops at a missing PayChild, so the childList lookup runs only after the panel
        // exists.
        GameFixture.RunUntil(() => Find<PayChild>() != null && Find<PayChild>().childList[0].diamonText.text != "");
        return Find<MallUI>();
    }

    // The player's own row of the menu's first tab carries the statistics button.
    static void OpenStatistics()
    {
        GameFixture.Do("click playerBtn");
        // Polls until at least one PlayerListCell under the menu has an interactable statistics
        // button.
        GameFixture.RunUntil(() => UnityEngine.Object.FindObjectOfType<menuUI>().GetComponentsInChildren<PlayerListCell>().Any(c => c.statistcsBtn.interactable));
        EngineLoop.RunFrame();
        // First picks the same kind of row the wait found, so the click goes to an interactable
        // button.
        Click(UnityEngine.Object.FindObjectOfType<menuUI>().GetComponentsInChildren<PlayerListCell>().First(c => c.statistcsBtn.interactable).statistcsBtn);
    }

    void CloseAll()
    {
        // Not during a map change: its panel holds anger paused until the change ends.
        GameFixture.RunUntil(() => !GameFixture.Shown("changeMapUI"));
        // Every view is dropped, and one frame then lets the removal take effect before the next
        // fact starts.
        UIManager.removeAll();
        EngineLoop.RunFrame();
    }

    [Fact]
    public void MallOpensOnThePayTabWithEveryPack()
    {
        MallUI mall = OpenMall();
        string[] packs = Find<PayChild>().childList.Select(c => c.diamonText.text).ToArray();
        // The seven labels must match in this order, so adding, removing or reordering a pack
        // changes this array.
        Assert.Equal(new[] { "月卡", "60钻石", "300钻石", "680钻石", "1280钻石", "3280钻石", "6480钻石" }, packs);
        Click(mall.closeBtn);
        Assert.False(GameFixture.Shown("mallUI"));
    }

    [Fact]
    public void SettingsSaveTheMusicVolumeAndOfferTheMallForTheAdSwitch()
    {
        GameFixture.Do("click setBtn");
        SetUI set = Find<SetUI>();
        // The settings panel shows the id the game got from the server, formatted with plain
        // ToString.
        Assert.Equal(GameControl.playerServerId.ToString(), set.playerIdText.text);
        float volume = set.musicBar.value;
        GameFixture.Do("type musicBar 0.5");
        // The volume must be written to PlayerPrefs under the soundVolume key as soon as the
        // slider moves.
        Assert.Equal(0.5f, PlayerPrefs.GetFloat(GameSetManager.SaveKey.soundVolume.ToString()));
        // The old value goes back through the property; in the stub Slider a changed value raises
        // onValueChanged, so the game's handler is told about it.
        set.musicBar.value = volume;
        GameFixture.Do("click adBtn");
        Assert.Equal("充值任意金额即可关闭祥云视频", Find<MessageBoxUI1>().showText.text);
        // Confirming the message box is the path from the ad switch to the mall.
        Click(Find<MessageBoxUI1>().btn);
        GameFixture.RunUntil(() => GameFixture.Shown("mallUI"));
        Click(Find<MallUI>().closeBtn);
        // Closing the mall must leave neither the settings panel nor the message box behind.
        Assert.False(GameFixture.Shown("setUI") || GameFixture.Shown("messageBox1"));
    }

    [Fact]
    public void AutoFightUnpaidLeadsToTheMallAndToTheMonthCardTab()
    {
        GameFixture.Do("click autoFightBtn");
        // The left button, while unpaid, must open the mall.
        Click(Find<AutoFightUI>().leftBtn);
        GameFixture.RunUntil(() => GameFixture.Shown("mallUI"));
        Click(Find<MallUI>().closeBtn);
        GameFixture.Do("click autoFightBtn");
        // The right button must open the month card view inside the welfare panel, leave
        // auto-fight off and close its own panel.
        Click(Find<AutoFightUI>().rightBtn);
        Assert.NotNull(Find<MonthCardUI>());
        Assert.False(PlayerManager.instance.getIsAutoFight() || GameFixture.Shown("autoFightUI"));
        // Closed through the welfare panel, which holds the month card view.
        Click(Find<WelfareUI>().closeButton);
    }

    [Fact]
    public void WeaponSummonCostsDiamondsFiveTimesADay()
    {
        GiveDiamonds(400);
        // The baseline is taken after the gift, so the final check measures only what the five
        // summons cost.
        int diamonds = me.diamonds, weapons = HeroManager.instance.getTotalWeaponNum();
        MallUI mall = OpenMall();
        Click(mall.toggleWeaponBuyBtn);
        WeaponChild summon = Find<WeaponChild>();
        UnityEngine.UI.Button[] buttons = { summon.btn1, summon.btn2, summon.btn3, summon.btn4, summon.btn5 };
        for (int i = 0; i < 5; i++)
        {
            Click(buttons[i]);
            // The lambda runs inside this iteration's RunUntil, so the shared loop variable i
            // still holds the current index; each click must add exactly one weapon.
            GameFixture.RunUntil(() => HeroManager.instance.getTotalWeaponNum() == weapons + i + 1);
        }
        // All five summons together cost 400, the amount given at the start.
        Assert.Equal(diamonds - 400, (int)me.diamonds);
        // After five summons every button is off, which is the daily limit in the fact's name.
        Assert.DoesNotContain(buttons, b => b.interactable);
        CloseAll();
    }

    [Fact]
    public void SkillGiftPackTradesDiamondsForPowerUps()
    {
        // The check of 0 diamonds at the end, after a gift of exactly 100, relies on this call
        // leaving none.
        me.modifyDiamond(0);
        MallUI mall = OpenMall();
        Click(mall.toggleGiftBagBtn);
        SkillGiftInfoCell pack = Find<SkillGiftChild>().GetComponentsInChildren<SkillGiftInfoCell>()[0];
        Click(pack.buyBtn);
        // Without diamonds, buying the pack opens the pay box instead.
        Assert.True(GameFixture.Shown("PayBoxUI"));

        GiveDiamonds(100);
        Click(Find<PayBoxUI>().buyBtn);
        // The pay box's buy button must switch the mall to the pay tab.
        Assert.True(mall.togglePayBtn.isOn);
        Click(mall.toggleGiftBagBtn);
        int halfHp = PowerUpManager.instance.GetPowerUpInventoryCount(PowerUpID.HalfMonsterHP);
        // The first cell is looked up again after the tab switch and bought, this time with the
        // 100 diamonds.
        Click(Find<SkillGiftChild>().GetComponentsInChildren<SkillGiftInfoCell>()[0].buyBtn);
        GameFixture.RunUntil(() => GameFixture.Shown("rewardIconEffectUI"));
        Assert.Equal(0, (int)me.diamonds);
        // The first pack must add two HalfMonsterHP power-ups to the inventory.
        Assert.Equal(halfHp + 2, PowerUpManager.instance.GetPowerUpInventoryCount(PowerUpID.HalfMonsterHP));
        CloseAll();
    }

    [Fact]
    public void StatisticsShowTheTapsSoFar()
    {
        // One tap makes sure the tap count is above zero before the statistics panel opens.
        GameFixture.Do("tap");
        OpenStatistics();
        StatisticsUI stats = Find<StatisticsUI>();
        Assert.Equal(me.name, stats.playerNameText.text);
        Assert.Equal("点击总数", stats.rightChild[0].tagText.text);
        // Only a non-zero count is checked, since earlier facts may have tapped any number of
        // times.
        Assert.NotEqual("0", stats.rightChild[0].numText.text);
        Click(stats.closeBtn);
        Assert.False(GameFixture.Shown("statisticsUI"));
    }

    [Fact]
    public void ShareSavesTheStatisticsPictureAndClosesThePanel()
    {
        string picture = Path.Combine(game.Prefs, "shareImage.png");
        // Deleting it first means the File.Exists wait can only pass on a picture written by this
        // share.
        File.Delete(picture);
        OpenStatistics();
        GameFixture.Do("click shareBtn");
        GameFixture.RunUntil(() => File.Exists(picture));
        // Sharing must also close the statistics panel.
        Assert.False(GameFixture.Shown("statisticsUI"));
    }

    [Fact]
    public void RenameCostsOneHundredDiamonds()
    {
        GiveDiamonds(200);
        // The baseline is taken after the gift, so 200 are exactly two renames at 100 each.
        int diamonds = me.diamonds;
        foreach (string name in new[] { "Monkey", "Hero" })
        {
            // CloseAll at the end of each pass removes every view, so the statistics panel is
            // reopened for each name.
            OpenStatistics();
            GameFixture.Do("click changeNameBtn");
            GameFixture.Do("type nameInput " + name);
            GameFixture.Do("click changeBtn");
            // Waits until the game's player name becomes the typed name.
            GameFixture.RunUntil(() => me.name == name);
            CloseAll();
        }
        Assert.Equal(diamonds - 200, (int)me.diamonds);
    }

    [Fact]
    public void AwayMoreThanFifteenSecondsReloadsAndEntersAgain()
    {
        // The id is taken before leaving, so the fact can check that the same player comes back.
        long id = GameFixture.Login().currentPlayer.playerId;
        // 16 seconds is just over the fifteen-second limit in the fact's name.
        GameFixture.Do("background 16");
        GameFixture.RunUntil(() => GameFixture.Shown("enterBtn"));
        // Being away that long must leave the start screen's enter button and no main view.
        Assert.False(GameFixture.Shown("mainUI"));
        GameFixture.Do("click enterBtn");
        GameFixture.RunUntil(() => BattleManager.instance != null && BattleManager.instance.currentEnemy != null);
        Assert.Equal(id, GameFixture.Login().currentPlayer.playerId);
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP;
        // Each check taps once, so the wait ends at the first tap that lowers the new enemy's HP.
        GameFixture.RunUntil(() => { GameFixture.Do("tap"); return enemy.currentHP < life; });
    }


    static string Assets(string dir, string config)
    {
        // Builds a fresh Assets folder: an empty StreamingAssets, Resources linked to the
        // repository's, only its ios_ streaming files copied, and the given config as
        // config.bytes.
        string assets = Path.Combine(dir, "Assets");
        Directory.CreateDirectory(Path.Combine(assets, "StreamingAssets"));
        Directory.CreateSymbolicLink(Path.Combine(assets, "Resources"), Path.Combine(TestPaths.Repo, "Assets/Resources"));
        foreach (string f in Directory.GetFiles(Path.Combine(TestPaths.Repo, "Assets/StreamingAssets"), "ios_*"))
            File.Copy(f, Path.Combine(assets, "StreamingAssets", Path.GetFileName(f)));
        File.Copy(config, Path.Combine(assets, "StreamingAssets/config.bytes"));
        return assets;
    }

    // On an iPhone, on the fixture's server: Game Center signs in a new local player, who creates
    // "Sun" and asks for the month card; then a second iPhone signed in to the same player starts.
    static string[] iPhone;

    /// <summary>
    /// The first fact that calls this runs both hosts, and the others reuse the cached outputs;
    /// tests run one at a time, so the field is never filled twice at once.
    /// </summary>
    string[] PlayOnIPhones()
    {
        if (iPhone != null) return iPhone;
        // A new directory for each run keeps the prefs of earlier runs out.
        string dir = Path.Combine(Path.GetTempPath(), "ios" + Guid.NewGuid().ToString("N"));
        string assets = Assets(dir, Path.Combine(game.Assets, "StreamingAssets/config.bytes"));
        // A new player string each run makes both hosts sign in to an account that no earlier run
        // made.
        string player = "gc" + Guid.NewGuid().ToString("N");
        // Array elements are built left to right, so the second host starts only after the first
        // has returned its output.
        iPhone = new[] {
            GameFixture.Host(assets, dir + "/a", "IPhonePlayer", player, "wait 4\nclick enterBtn\nwait 4\ntype nameText Sun\nclick sendBtn\nwait 4\n"
                + "click monthCardBtn\nwait 1\nclick monthCardBuyBtn\nwait 1\nui\nquit\n"),
            GameFixture.Host(assets, dir + "/b", "IPhonePlayer", player, "wait 4\nclick enterBtn\nwait 6\nui\nquit\n") };
        return iPhone;
    }

    [Fact]
    public void MonthCardOnIPhoneIsRefusedByTheStore()
    {
        string output = PlayOnIPhones()[0];
        // The month card purchase must be logged as not paid, send no payment message and open no
        // MarkUI.
        Assert.Contains("StoreKit purchase of monthCard not paid", output);
        Assert.DoesNotContain("MSG_ID_PAYMENT", output);
        Assert.DoesNotContain("[MarkUI", output);
    }

    [Fact]
    public void GameCenterPlayerIsBoundAndFoundOnAnotherPhone()
    {
        string second = PlayOnIPhones()[1];
        // In the second phone's dump the name must appear, followed by an id whose first digit is
        // 2 to 9.
        Assert.Matches("name:Sun\\s+id:[2-9]", second);
        // No sendBtn means the second phone was never asked to create a player.
        Assert.DoesNotContain("sendBtn", second);
        Assert.Contains("mainUI", second);
    }

    [Fact]
    public void RemindersAreScheduledOnCreate()
    {
        // Each schedule cancels the one before (login, then create).
        string output = PlayOnIPhones()[0];
        // If the marker is missing, LastIndexOf gives -1 and Substring throws, which fails the
        // fact.
        output = output.Substring(output.LastIndexOf("Notifications cancelled"));
        // Group 1 holds the reminder text between "s: " and " (".
        string[] reminders = Regex.Matches(output, "Notification scheduled in \\d+ s: (.*) \\(").Select(m => m.Groups[1].Value).ToArray();
        // Exactly seven scheduled reminders must start with this prefix.
        Assert.Equal(7, reminders.Count(r => r.StartsWith("吃饭之前")));
        Assert.Contains(reminders, r => r.StartsWith("在您离开的时间里"));
        Assert.Contains(reminders, r => r.StartsWith("您已经好久没来了"));
    }

    [Fact]
    public void StartShowsTheServersNoticeBeforeEnter()
    {
        string dir = Path.Combine(Path.GetTempPath(), "notice" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "res"));
        Directory.CreateSymbolicLink(Path.Combine(dir, "res/ios_res"), Path.Combine(TestPaths.Repo, "stubs/GameServer/res/ios_res"));
        int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // The notice window runs from a minute ago to an hour ahead, so the notice is current when
        // the host starts.
        File.WriteAllText(Path.Combine(dir, "res/notice.bytes"), "[{\"platform\":\"ios,uc\",\"title\":\"New stages\",\"content\":\"Open today\",\"time\":" + now
            + ",\"startTime\":" + (now - 60) + ",\"endTime\":" + (now + 3600) + "}]");
        // Port 0 lets the OS pick a free port, which is read and then released for the server.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string port = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
        probe.Stop();
        // As a background thread, the server does not keep the test process alive.
        new Thread(() => GameServer.Program.Main(new[] { "--port", port, "--state", Path.Combine(dir, "players.bin"), "--res", Path.Combine(dir, "res") })) { IsBackground = true }.Start();
        // The fixture's config is copied with its server port swapped for the new one; Replace
        // changes every occurrence of those digits in the text.
        File.WriteAllText(Path.Combine(dir, "config"), File.ReadAllText(Path.Combine(game.Assets, "StreamingAssets/config.bytes")).Replace(new Uri(PathConst.SERVER_PATH).Port.ToString(), port));
        // Waits until the new server listens on that port before the host starts.
        GameFixture.RunUntil(() => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == int.Parse(port)));

        // Split on each UI dump's "[loadingUI" marker, element 1 is the dump taken before okBtn
        // and element 2 the one taken after it.
        string[] shown = GameFixture.Host(Assets(dir, Path.Combine(dir, "config")), dir + "/prefs", "WindowsEditor", "", "wait 4\nui\nclick okBtn\nwait 1\nui\nquit\n").Split("[loadingUI");
        Assert.Contains("titleText: New stages", shown[1]);
        Assert.Contains("contextText: Open today", shown[1]);
        Assert.DoesNotContain("enterBtn", shown[1]);
        Assert.DoesNotContain("noticeUI", shown[2]);
        // After okBtn the notice must be gone and the enter button shown.
        Assert.Contains("enterBtn", shown[2]);
    }
}
