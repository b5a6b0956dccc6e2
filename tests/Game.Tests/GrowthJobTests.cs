/*
 * Drives the game the fixture has already started, through its own buttons, taps and tutorial
 * overlay, then checks what the managers and the player's totals show. Every test shares that one
 * running game, so each starts by settling pending server exchanges and ends where it can by
 * clicking menuBtn after opening a tab. Where the server spends or pays diamonds, a test records
 * the total first, tops it up through GiveDiamonds, and waits until the reply brings the total
 * back to the recorded value. Input helpers run one engine frame after each step so the game
 * reacts before anything is asserted.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs of growth on the shared game: the anger tutorial, rebirth, artifacts, anger, war drum and fairies.
[Collection("game")]
public class GrowthJobTests
{
    /// <summary>
    /// Only read by the video test, for the fixture's Assets folder holding config.bytes.
    /// </summary>
    readonly GameFixture game;

    /// <summary>
    /// xUnit builds a new instance for each test and passes in the one shared fixture.
    /// </summary>
    public GrowthJobTests(GameFixture game)
    {
        this.game = game;
        // Level-up messages or replies still in flight could change diamonds or relics while a
        // test has them recorded.
        GameFixture.Settle();
    }

    /// <summary>
    /// Read anew on every use, so it stays current after a rebirth or a server reply.
    /// </summary>
    static PlayerDataInfo Player { get { return PlayerManager.instance.currentDataInfo; } }

    // Diamonds as the game reports them: the local total rides the stage message to the server.
    static void GiveDiamonds(int n)
    {
        Player.AddDiamond(n);
        (NetManager.getProxyByName("battleProxy") as BattleProxy).sendBattleStage();
    }

    // A click on that button, as the host clicks.
    static void Click(Component button)
    {
        // The frame after the click lets the game act on it before the caller asserts.
        UnityEngine.EventSystems.EventSystem.Click(button.gameObject);
        EngineLoop.RunFrame();
    }

    // Clicks a button of the open panel of that path.
    static void ClickIn<T>(string path, Func<T, Button> button) where T : Component
    {
        // The panel at that path must already be open; T picks the component that holds the
        // button.
        Click(button(UIManager.getUI(path).GetComponent<T>()));
    }

    // A finger on the screen at that point.
    static void Touch(Vector3 point)
    {
        // Press and release each get their own frame, so the game sees the finger go down and then
        // lift.
        Input.PressMouse(point);
        EngineLoop.RunFrame();
        Input.ReleaseMouse();
        EngineLoop.RunFrame();
    }

    // Clicks the level-up button of the menu row with that name.
    static void ClickRow(string name)
    {
        // The first matching row is clicked; if none matches, the test fails naming the row.
        foreach (PlayerListCell cell in Scenes.FindActive("mainUI").GetComponentsInChildren<PlayerListCell>())
            if (cell.nameText.text == name) { Click(cell.lvUpBtn); return; }
        Assert.Fail("no row " + name);
    }

    // Taps the tutorial overlay until the step is done.
    static void FinishStep(int id)
    {
        NewPlayerDataInfo step = NewPlayerHelpManager.instance.getNewPlayerDataInfoById(id);
        // The overlay is clicked again on every loop until the step reports itself finished.
        GameFixture.RunUntil(() => { GameFixture.Do("click newPlayerUI"); return step.isFinish; });
    }

    [Fact]
    public void AngerTutorialRunsItsStepsAndPaysItsDiamonds()
    {
        // After the stage jumps to 3 the tutorial overlay is awaited, and steps 1001 to 1006 are
        // then finished in order.
        BattleManager.instance.currentStage = 3;
        GameFixture.RunUntil(() => GameFixture.Shown("newPlayerUI"));
        FinishStep(1001);
        Assert.True(GameFixture.Shown("angerInfoUI"));
        FinishStep(1002);
        FinishStep(1003);
        Assert.Equal(1, AngerManager.instance.currentLevel);
        // Recorded before steps 1004 and 1005 pay 50 diamonds, which buying protection later
        // spends again, so the total ends where it started.
        int diamonds = Player.diamonds;
        FinishStep(1004);
        FinishStep(1005);
        GameFixture.RunUntil(() => Player.diamonds == diamonds + 50 && GameFixture.Shown("angerBuyTimeUI"));
        ClickIn<AngerBuyTimeUI>("ui/angerUI/angerBuyTimeUI", u => u.buyBtn);
        FinishStep(1006);
        Assert.False(GameFixture.Shown("newPlayerUI"));
        GameFixture.RunUntil(() => Player.diamonds == diamonds);
        // At least 300, because the tutorial's buy adds to whatever protection was bought before.
        Assert.True(AngerManager.instance.buySafeTime >= 300);
    }

    [Fact]
    public void RebirthGivesRelicsAndStartsAgainAtStageOne()
    {
        // The gain is read before the rebirth, while stage 100 and this progress still stand,
        // since the rebirth puts the stage back to 1.
        BattleManager.instance.currentStage = 100;
        Player.SetPlayerProgress(0, 600);
        double relics = Player.relics, gain = GameControl.GetPrestigeRelicCount();
        GameFixture.Do("click playerBtn");
        ClickRow("涅槃");
        ClickIn<RebirthUI>("ui/rebirthUI/rebirthUI", u => u.startBtn);
        ClickIn<RebirthMessageBox>("ui/rebirthUI/rebirthMessageBox", u => u.okBtn);
        GameFixture.RunUntil(() => BattleManager.instance.currentStage == 1);
        Assert.True(gain > 0);
        // The relics must rise by exactly the gain computed before the click.
        Assert.Equal(relics + gain, (double)Player.relics);
        Assert.Equal(1, (int)Player.playerLevel);
        Assert.True(GameFixture.Shown("restartGameUI"));
        GameFixture.Do("click menuBtn");
    }

    [Fact]
    public void DiamondRebirthCountsTheBestStageFor1000Diamonds()
    {
        // Recorded before the 1000 diamonds are added; the rebirth row spends them, so the total
        // comes back to this value.
        int diamonds = Player.diamonds;
        GiveDiamonds(1000);
        BattleManager.instance.maxStage = 120;
        GameFixture.Do("click playerBtn");
        // The gain is computed for best stage 120, the value set just above.
        double relics = Player.relics, gain = GameControl.GetPrestigeRelicCount(120);
        ClickRow("元宝涅槃");
        GameFixture.RunUntil(() => Player.diamonds == diamonds);
        Assert.Equal(relics + gain, (double)Player.relics);
        Assert.Equal(1, (int)BattleManager.instance.currentStage);
        GameFixture.Do("click menuBtn");
    }

    // The first row of the open artifact tab for an owned artifact (with it), or the empty row to buy one.
    static ArtifactListCell ArtifactRow(bool owned, out ArtifactDataInfo artifact)
    {
        // Rows are matched to the owned artifacts by the name text they show.
        List<ArtifactDataInfo> all = new List<ArtifactDataInfo>();
        ArtifactManager.getListArtifactDataInfo(all);
        foreach (ArtifactListCell cell in Scenes.FindActive("mainUI").GetComponentsInChildren<ArtifactListCell>())
            if (cell.gameObject.activeInHierarchy && cell.nameText.gameObject.activeSelf == owned)
            {
                artifact = all.Find(a => a.info != null && a.info.name == cell.nameText.text);
                return cell;
            }
        // With no matching row both the row and the artifact are null.
        artifact = null;
        return null;
    }

    [Fact]
    public void RelicsBuyAnArtifactAndLevelItUp()
    {
        // The 1000 relics added here have to cover both the purchase and one level-up.
        Player.AddRelic(1000);
        int owned = ArtifactManager.ownedArtifactCount();
        // The expected relics are worked out from the cost read before the purchase.
        double relics = Player.relics - ArtifactManager.NextArtifactCost;
        ArtifactDataInfo artifact;
        GameFixture.Do("click artifactBtn");
        Click(ArtifactRow(false, out artifact).buyBtn);
        Assert.Equal(owned + 1, ArtifactManager.ownedArtifactCount());
        Assert.Equal(relics, (double)Player.relics);
        Assert.True(GameFixture.Shown("ArtifactTipUI"));
        // The row is looked up again after the purchase to find the owned artifact and its level.
        ArtifactListCell row = ArtifactRow(true, out artifact);
        int level = artifact.level;
        // The level-up cost is read before the click that pays it.
        relics -= artifact.levelUpCost;
        Click(row.lvUpBtn);
        Assert.Equal(level + 1, artifact.level);
        Assert.Equal(relics, (double)Player.relics);
        GameFixture.Do("click menuBtn");
    }

    [Fact]
    public void SalvagingAnArtifactReturnsItsRelicsForDiamonds()
    {
        Player.AddRelic(1000);
        GameFixture.Do("click artifactBtn");
        ArtifactDataInfo artifact;
        // If no artifact is owned yet, one is bought first so there is something to salvage.
        if (ArtifactRow(true, out artifact) == null) Click(ArtifactRow(false, out artifact).buyBtn);
        ArtifactListCell row = ArtifactRow(true, out artifact);
        // Salvaging should give back everything spent on the artifact on top of the current
        // relics.
        double relics = Player.relics + artifact.totalRelicsSpent;
        int diamonds = Player.diamonds;
        // Pending level-up messages are let through before diamonds are added, so the diamond
        // total is not moved by a late reply.
        GameFixture.RunUntil(() => !BattleManager.instance.IsInvoking("sendLevelUp"));
        // Exactly the salvage cost is added, so once it is paid the diamonds are back at the
        // recorded total.
        GiveDiamonds(artifact.salvageCost);
        Click(row.infoBtn);
        ClickIn<ArtifactInfoUI>("ui/artifactUI/ArtifactInfoUI", u => u.sellBtn);
        ClickIn<MessageBoxUI1>("ui/messageBox/messageBox1", u => u.btn);
        // The test waits until the artifact id is no longer owned before checking the totals.
        GameFixture.RunUntil(() => !ArtifactManager.checkId((int)artifact.id));
        Assert.Equal(relics, (double)Player.relics);
        Assert.Equal(diamonds, (int)Player.diamonds);
        GameFixture.Do("click menuBtn");
    }

    [Fact]
    public void WarDrumStrikesTheEnemyAndDropsGold()
    {
        // The drum (skill 101, also beaten at anger level 5) sounds again after its cooldown.
        ActiveSkillDataInfo drum = SkillManager.instance.getSkillById(101) as ActiveSkillDataInfo;
        // One-second frames let the cooldown run out quickly; RunUntil only runs them while no
        // request is out.
        GameFixture.RunUntil(drum.IsSkillActivatable, 30, 1f);
        GiveDiamonds(60);
        GameFixture.Do("click shopBtn");
        // Every shop row showing that text has its button clicked.
        foreach (ShopListCell cell in Scenes.FindActive("mainUI").GetComponentsInChildren<ShopListCell>())
            if (cell.nameText.text == "战鼓") Click(cell.lvUpBtn);
        Assert.True(GameFixture.Shown("warDrumUI"));
        // The drum strikes an enemy that stands on the field, not one the heroes have just killed.
        GameFixture.RunUntil(() => BattleManager.instance.currentEnemy != null && BattleManager.instance.currentEnemy.currentHP > 0 && EnemyManager.instance.currentEnemySprite != null);
        // Life and gold are read just before the strikes so each change is measured against them.
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP, gold = Player.gold;
        GameFixture.Do("click goldDrum");
        // The gold drum's hit is checked at once, with no frames run after the command.
        Assert.True(enemy.currentHP < life);
        GameFixture.Do("click cirtDrum");
        GameFixture.RunUntil(() => Player.gold > gold);
        // The drum panel then closes by itself.
        GameFixture.RunUntil(() => !GameFixture.Shown("warDrumUI"));
        GameFixture.Do("click menuBtn");
    }

    // Lets the anger protection run out and the bar fall back to level 0.
    static AngerManager CalmAnger()
    {
        AngerManager anger = AngerManager.instance;
        // maxStage is raised to at least 3 before calm is awaited.
        BattleManager.instance.maxStage = Math.Max(3, BattleManager.instance.maxStage);
        // The protection time must reach zero first; one-second frames make it run out fast.
        GameFixture.RunUntil(() => anger.getCurrentSafeTime() == 0, 30, 1f);
        GameFixture.Do("tap");
        GameFixture.Do("tap");
        // The two taps come after the protection has gone; then the bar has to fall to level 0.
        GameFixture.RunUntil(() => anger.currentLevel == 0);
        return anger;
    }

    [Fact]
    public void FastTapsBuildAnger()
    {
        AngerManager anger = CalmAnger();
        GameFixture.Do("tap");
        // Two taps in a row are enough to raise anger above zero.
        GameFixture.Do("tap");
        Assert.True(anger.currentAnger > 0);
        // Once the taps stop, anger drains away.
        GameFixture.RunUntil(() => anger.currentAnger == 0, 5);
        // Twenty-five taps after draining must lift the bar to level 1, deal damage and show the
        // combo view.
        for (int i = 0; i < 25; i++) GameFixture.Do("tap");
        Assert.Equal(1, anger.currentLevel);
        Assert.True(anger.damageValue > 0);
        Assert.True(GameFixture.Shown("comboUI"));
    }

    [Fact]
    public void TappingAnAngerQteButtonStrikesAndPays()
    {
        CalmAnger();
        // A QTE button left from earlier must go before a new one is tapped up.
        GameFixture.RunUntil(() => !GameFixture.Shown("btn(Clone)"), 30, 1f);
        // Taps go on until a fresh QTE button shows.
        GameFixture.RunUntil(() => { GameFixture.Do("tap"); return GameFixture.Shown("btn(Clone)"); });
        GameObject button = Scenes.FindActive("btn(Clone)");
        int count = AngerManager.instance.qteCount;
        double gold = Player.gold;
        Touch(button.transform.position);
        Assert.Equal(count + 1, AngerManager.instance.qteCount);
        // Unity's null check turns true once the button has been destroyed, so this waits for both
        // the payout and the button's removal.
        GameFixture.RunUntil(() => Player.gold > gold && button == null);
    }

    [Fact]
    public void DiamondsBuyFiveMinutesOfAngerProtection()
    {
        AngerManager anger = CalmAnger();
        // Taps go on until the bar reaches level 5, where the buy button is clicked.
        GameFixture.RunUntil(() => { GameFixture.Do("tap"); return anger.currentLevel == 5; });
        int diamonds = Player.diamonds, bought = anger.buySafeTime;
        GiveDiamonds(50);
        GameFixture.Do("click angerBuyBtn");
        ClickIn<AngerBuyTimeUI>("ui/angerUI/angerBuyTimeUI", u => u.buyBtn);
        // The 300 seconds are added at once on the click, while the diamonds are spent through the
        // server afterwards.
        Assert.Equal(bought + 300, anger.buySafeTime);
        GameFixture.RunUntil(() => Player.diamonds == diamonds);
        Assert.False(GameFixture.Shown("angerBuyTimeUI"));
    }

    [Fact]
    public void DiamondsBuyAngerStraightToLevelFive()
    {
        AngerManager anger = CalmAnger();
        int diamonds = Player.diamonds;
        GiveDiamonds(150);
        GameFixture.Do("click angerBuyBtn");
        ClickIn<AngerBuyFiveLevelUI>("ui/angerUI/angerBuyFiveLevelUI", u => u.buyBtn);
        // Both the level and the diamond total have to arrive, the latter through the server's
        // reply.
        GameFixture.RunUntil(() => anger.currentLevel == 5 && Player.diamonds == diamonds);
        Assert.False(GameFixture.Shown("angerBuyFiveLevelUI"));
    }

    [Fact]
    public void TouchingAFairyDropsAChestOfGold()
    {
        BattleManager.instance.SetStageProgress(10, 10, 0, true);
        // A fairy already out may be opening its chest; the next one comes fresh.
        GameFixture.RunUntil(() => !GameFixture.Shown("fairy"), 30, 1f);
        GameFixture.RunUntil(() => GameFixture.Shown("fairy"), 30, 1f);
        EngineLoop.RunFrame(); // it circles from its second frame on
        GameObject fairy = Scenes.FindActive("fairy");
        double gold = Player.gold;
        // The fairy's world position is turned into a screen point, since Touch presses the
        // screen.
        Touch(Camera.main.WorldToScreenPoint(fairy.transform.position));
        GameFixture.RunUntil(() => fairy == null && Player.gold > gold);
    }

    [Fact]
    public void WatchingAVideoOpensAFairyChestOfDiamonds()
    {
        // A phone build with ads on and the player's video setting on: the video is preloaded at start.
        GameControl.openAdVideo = true;
        // The fixture's config is kept so the finally block can parse it again unchanged.
        string config = System.IO.File.ReadAllText(System.IO.Path.Combine(game.Assets, "StreamingAssets/config.bytes"));
        RuntimePlatform platform = Application.platform;
        Application.platform = RuntimePlatform.IPhonePlayer;
        // Re-parsing with isShowAdmob set to true while the platform reads as iPhone turns the ads
        // on before the video is loaded.
        ParseConfig.parse(System.Text.Encoding.UTF8.GetBytes(config.Replace("\"isShowAdmob\":\"false\"", "\"isShowAdmob\":\"true\"")));
        AdmobSdkHelper.current.loadVideo();
        try
        {
            BattleManager.instance.SetStageProgress(30, 30, 0, true);
            // Any fairy that appears is touched, until a touch opens the video offer; the limit is
            // 120 seconds.
            GameFixture.RunUntil(() =>
            {
                GameObject fairy = Scenes.FindActive("fairy");
                if (fairy != null) Touch(Camera.main.WorldToScreenPoint(fairy.transform.position));
                return GameFixture.Shown("fairyPlayVideoUI");
            }, 120, 1f);
            int diamonds = Player.diamonds;
            ClickIn<FairyPlayVideoUI>("ui/messageBox/fairyPlayVideoUI", u => u.okBtn);
            // Watching the video should pay 20 diamonds over the total read before the click.
            GameFixture.RunUntil(() => Player.diamonds == diamonds + 20);
        }
        finally
        {
            // The platform and config are put back even if an assertion fails, so later tests on
            // the shared game keep the fixture's settings.
            Application.platform = platform;
            ParseConfig.parse(System.Text.Encoding.UTF8.GetBytes(config));
        }
    }
}

