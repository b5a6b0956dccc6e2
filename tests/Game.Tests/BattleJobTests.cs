/*
 * Each fact plays on the fixture's live game, mixing direct calls on the managers (gold, diamonds,
 * buffs, stage progress) with clicks on the views. It then checks the game's data and, through
 * Server, the player record that the game server wrote to players.bin. Find scans the root objects
 * for an active component that matches a predicate, and Click sends one click and runs one frame,
 * so a panel a click opens can be found right after it. Strong and FirstHero bring the player and
 * hero 1001 up to what a fact needs. Several facts change shared state such as maxStage, buffs or
 * stage progress and set some of it back before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using pritanex.game;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The battle, player and hero jobs played on the running game: taps, the menu's player, hero and
// shop tabs, the skill buttons and the hero panels, checked in the game and on the server stand-in.
[Collection("game")]
public class BattleJobTests
{
    /// <summary>
    /// Used only to find players.bin next to the fixture's Assets folder.
    /// </summary>
    readonly GameFixture game;

    public BattleJobTests(GameFixture game)
    {
        this.game = game;
    }

    /// <summary>
    /// Read again on every use, so it follows whichever data info PlayerManager holds at that
    /// moment.
    /// </summary>
    static PlayerDataInfo Me { get { return PlayerManager.instance.currentDataInfo; } }

    // The player record the server keeps.
    Player Server()
    {
        // The id comes from the current login, so the record matches whichever player the game is
        // playing.
        long id = GameFixture.Login().currentPlayer.playerId;
        // The file is loaded anew on every call, so RunUntil(() => Server()...) keeps polling
        // until the server has written the change.
        return Store.load(Path.Combine(Path.GetDirectoryName(game.Assets), "players.bin")).players.Find(x => x.player.playerId == id).player;
    }

    static T Find<T>(Func<T, bool> match) where T : Component
    {
        // Roots are searched in EngineLoop's order, and the first active component that matches
        // wins; null if none does.
        foreach (GameObject root in EngineLoop.AllRootObjects)
            foreach (T c in root.GetComponentsInChildren<T>())
                if (c.gameObject.activeInHierarchy && match(c)) return c;
        return null;
    }

    static void Click(Component c)
    {
        EventSystem.Click(c.gameObject);
        // Only one frame runs after the click, one fewer than in AccountJobTests.
        EngineLoop.RunFrame();
    }

    // Player levels, bought with gold given for them, until a tap deals that damage.
    static void Strong(double damage)
    {
        // The loop ends only once currentDamage reaches the target; each pass adds exactly the
        // gold for 100 levels and spends it on them.
        while (Me.currentDamage < damage)
        {
            Me.AddGold(Me.GetUpgradeCostByMultiLevels(100));
            PlayerManager.instance.UpgradePlayer(100);
        }
    }

    // The player-skill button PlayerUI gives that skill: one per skill with a required level, in order.
    static ActiveSkillBtn SkillButton(int id)
    {
        // Keeps heroSkills in its own order, dropping the skills with required level 0; e.g.
        // skills A (required 0), B and 903 give the list [B, 903], so 903 maps to button 1.
        List<int> shown = Me.heroSkills.FindAll(k => SkillManager.instance.allSkillInfo[k].requiredLevel > 0);
        // An id missing from that list gives IndexOf -1, and the indexer throws.
        return Find<PlayerUI>(x => true).activeSkillBtn[shown.IndexOf(id)];
    }

    static HeroListCell HeroRow(int id)
    {
        string name = GameConfig.getModel<gameRes.HeroInfo>(id).name;
        // Also matches a row whose text is the name followed by markup starting with "<".
        return Find<HeroListCell>(c => c.nameText.text == name || c.nameText.text.StartsWith(name + "<"));
    }

    // Hero 1001, summoned from the hero tab if it is not yet.
    static HeroDataInfo FirstHero()
    {
        // The summon runs only when the hero is missing, and 1000 gold is given for it.
        if (!HeroManager.instance.heroDataInfos.ContainsKey(1001))
        {
            Me.AddGold(1000);
            GameFixture.Do("click heroBtn");
            Click(HeroRow(1001).lvUpBtn);
            GameFixture.Do("click menuBtn");
        }
        // Throws KeyNotFoundException if the summon did not add the hero.
        return HeroManager.instance.heroDataInfos[1001];
    }

    [Fact]
    public void TapsKillTheEnemyAndItsCoinsPayGold()
    {
        // The tap damage is raised to a tenth of the stage's base HP, and all gold is then spent,
        // so any gold later must come from the kill.
        Strong(BattleManager.instance.GetStageBaseHP(BattleManager.instance.currentStage) / 10);
        Me.SpendGold(Me.gold);
        GameFixture.RunUntil(() => BattleManager.instance.currentEnemy != null);
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP;
        GameFixture.Do("tap");
        // The first tap either kills the enemy or takes at least the player's tap damage off it.
        Assert.True(enemy.currentHP <= 0 || life - enemy.currentHP >= Me.currentDamage);
        // At most 100 more taps, so a fact whose enemy never dies fails at the next assert instead
        // of hanging.
        for (int i = 0; i < 100 && enemy.currentHP > 0; i++) GameFixture.Do("tap");
        Assert.True(enemy.currentHP <= 0);
        GameFixture.RunUntil(() => Me.gold > 0);
    }

    [Fact]
    public void ATouchOnAButtonIsNoAttack()
    {
        TrophyDataInfo taps = TrophyManager.instance.GetTrophyDataInfo(TrophyType.TapCount);
        double count = taps.currentProgress;
        GameFixture.Do("tap menuBtn");
        // Half a second lets any delayed counting show before the count is compared.
        GameFixture.Do("wait 0.5");
        Assert.Equal(count, taps.currentProgress);
        // A tap counts while an enemy stands on the field, not between two enemies.
        GameFixture.RunUntil(() => EnemyManager.instance.currentEnemySprite != null);
        // A plain tap on the field must add exactly one to the tap trophy.
        GameFixture.Do("tap");
        Assert.Equal(count + 1, taps.currentProgress);
    }

    [Fact]
    public void ACritTapMultipliesTheDamage()
    {
        GameFixture.RunUntil(() => BattleManager.instance.currentEnemy != null);
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP;
        // With the crit chance raised by 1, the fact treats the tap as a certain crit, and the
        // buff is taken off straight after so later facts are unaffected.
        PlayerManager.instance.AddStatBuff(BuffType.CritChance, 1);
        GameFixture.Do("tap");
        PlayerManager.instance.RemoveStatBonus(BuffType.CritChance, 1);
        // The loss must exceed damage × (damageValue + 1) by 1%; e.g. a damage of 100 and a
        // damageValue of 2 need more than 303, unless the tap killed the enemy.
        Assert.True(life - enemy.currentHP > Me.currentDamage * (AngerManager.instance.damageValue + 1) * 1.01 || enemy.currentHP <= 0);
    }

    [Fact]
    public void AQteButtonPaysWhenTouchedAtItsPlace()
    {
        int count = AngerManager.instance.qteCount;
        // Starts a QTE directly from AngerInfo 1 instead of waiting for anger to build.
        AngerManager.instance.qteTriggerCallBack(GameConfig.getModel<gameRes.AngerInfo>(1));
        string[] ui = GameFixture.UI();
        // Takes the first word of the first line containing "btn" at or after the "[touch]" line
        // of the UI dump; without that line IndexOf gives -1 and Skip skips nothing.
        string qte = ui.Skip(Array.IndexOf(ui, "[touch]")).First(l => l.Contains("btn")).Trim().Split(' ')[0];
        GameFixture.Do("tap " + qte);
        Assert.Equal(count + 1, AngerManager.instance.qteCount);
    }

    [Fact]
    public void ClearingTheWaveAndTheBossMovesToTheNextStageOnTheServer()
    {
        BattleManager battle = BattleManager.instance;
        int stage = battle.currentStage;
        // At 20 times the base HP per tap, every enemy of the stage, the boss included, should
        // fall to about one tap.
        Strong(battle.GetStageBaseHP(stage) * 20);
        bool boss = false;
        for (int i = 0; i < 1000 && battle.currentStage == stage; i++)
        {
            GameFixture.Do("tap");
            // Records whether a boss stood on the field at any tap, since the stage can only end
            // through it.
            boss |= battle.currentEnemy != null && battle.currentEnemy.IsBoss;
        }
        Assert.True(boss);
        Assert.Equal(stage + 1, (int)battle.currentStage);
        // The server's record must reach the next stage too.
        GameFixture.RunUntil(() => Server().currentStage == stage + 1);
    }

    [Fact]
    public void ABossThatTimedOutComesBackOnlyWithTheButtonLeftOfTheHPBar()
    {
        BattleManager battle = BattleManager.instance;
        int stage = battle.currentStage, max = battle.maxStage;
        // The boss's time runs from the third stage on.
        battle.maxStage = Math.Max(max, 3);
        Strong(battle.GetStageBaseHP(stage) * 20);
        // The wait that follows expects the boss after one more tap, once the wave's enemy count
        // is filled.
        battle.SetStageProgress(stage, stage, battle.GetNumOfEnemiesInWave(), true);
        GameFixture.Do("tap");
        GameFixture.RunUntil(() => battle.IsBossOn());
        // Out of the heroes' reach till its time runs out.
        battle.currentEnemy.SetEnemiesInvincible(true);
        // Waits until the boss has left and the boss button is shown.
        GameFixture.RunUntil(() => !battle.IsBossOn() && GameFixture.Shown("bossBtn"), 60, 1);
        UIManager.removeUI("ui/messageBox/messageBox");
        GameFixture.Do("tap");
        GameFixture.RunUntil(() => battle.currentEnemy != null);
        // After the timeout a tap brings an ordinary enemy, not the boss.
        Assert.False(battle.currentEnemy.IsBoss);
        GameFixture.Do("click bossBtn");
        // Only the boss button brings the boss back.
        Assert.True(battle.currentEnemy.IsBoss);
        // Up to 100 taps to kill the returned boss and move on.
        for (int i = 0; i < 100 && battle.currentStage == stage; i++) GameFixture.Do("tap");
        Assert.Equal(stage + 1, (int)battle.currentStage);
        Assert.False(GameFixture.Shown("bossBtn"));
        // maxStage is set back only here, after the asserts have passed.
        battle.maxStage = max;
        GameFixture.RunUntil(() => Server().currentStage == stage + 1);
    }

    [Fact]
    public void ABossKnocksOutAHeroWhoIsRevivedForHalfTheDiamonds()
    {
        BattleManager battle = BattleManager.instance;
        int stage = battle.currentStage;
        FirstHero();
        Me.AddDiamond(100);
        GameFixture.RunUntil(() => battle.currentEnemy != null);
        // Jumps to stage 50 with the wave filled, so the taps below reach its boss.
        battle.SetStageProgress(50, 50, battle.GetNumOfEnemiesInWave(), true);
        // Raises the tap damage to the current enemy's HP, so each tap kills.
        Strong(battle.currentEnemy.currentHP);
        // HeroDeathChance +2 is meant to make the boss knock a hero out; it is removed once the
        // panel shows.
        PlayerManager.instance.AddStatBuff(BuffType.HeroDeathChance, 2);
        for (int i = 0; i < 100 && (battle.currentEnemy == null || !battle.currentEnemy.IsBoss); i++) GameFixture.Do("tap");
        // Up to 120 for the knockout panel to appear.
        GameFixture.RunUntil(() => GameFixture.Shown("heroDeadUI"), 120);
        PlayerManager.instance.RemoveStatBonus(BuffType.HeroDeathChance, 2);
        HeroDataInfo hero = new List<HeroDataInfo>(HeroManager.instance.heroDataInfos.Values).Find(h => h.isDead);
        Assert.NotNull(hero);
        // The panel's buttons answer from its first frame on.
        GameFixture.Do("wait 0.1");
        // Waits until local and server diamonds agree, so the charge is measured from a synced
        // total.
        GameFixture.RunUntil(() => Server().diamond == Me.diamonds);
        // Integer division halves the revive price rounding down; e.g. 25 gives 12.
        int diamonds = Me.diamonds, cost = hero.GetDiamondAmountToRevive() / 2;
        GameFixture.Do("click reviveBtn");
        GameFixture.RunUntil(() => !hero.isDead);
        Assert.Equal(diamonds - cost, (int)Me.diamonds);
        Assert.False(GameFixture.Shown("heroDeadUI"));
        // Knocked out with a revive-time bonus of -100%, the hero comes back by itself at once.
        PlayerManager.instance.AddStatBuff(BuffType.ReviveTime, -1);
        // Knocks the hero out directly through its Hero component; the buff is removed right after
        // the call.
        HeroManager.instance.data[hero.id].GetComponent<Hero>().KillHero();
        PlayerManager.instance.RemoveStatBonus(BuffType.ReviveTime, -1);
        Assert.True(hero.isDead);
        GameFixture.RunUntil(() => !hero.isDead);
        // Puts the progress back on the original stage with an empty wave.
        battle.SetStageProgress(stage, stage, 0, true);
    }

    [Fact]
    public void PlayerLevelsUpByOneTenAndAHundredForGold()
    {
        int level = Me.playerLevel;
        // All gold is spent first, so only the gift pays for the clicks.
        Me.SpendGold(Me.gold);
        // The cost of 112 levels plus 0.1%, against clicks worth 1 + 1 + 10 + 100 = 112 levels.
        Me.AddGold(Me.GetUpgradeCostByMultiLevels(112) * 1.001);
        GameFixture.Do("click playerBtn");
        PlayerListCell row = Find<PlayerListCell>(c => c.nameText.text == Me.name);
        Click(row.lvUpBtn);
        Click(row.lvUpBtn);
        Click(row.tenBtn);
        Click(row.hundredBtn);
        GameFixture.Do("click menuBtn");
        Assert.Equal(level + 112, (int)Me.playerLevel);
        // What is left cannot buy one more level, so the clicks bought exactly 112.
        Assert.True(Me.gold < Me.nextUpgradeCost);
        GameFixture.RunUntil(() => Server().level == level + 112);
    }

    [Fact]
    public void SummoningAHeroPutsItOnTheField()
    {
        // The first hero id from 1001 upward that is not yet owned.
        int id = 1001;
        while (HeroManager.instance.heroDataInfos.ContainsKey(id)) id++;
        // A data info built from the config alone gives the hero's name and first cost without
        // owning it.
        HeroDataInfo locked = new HeroDataInfo { info = GameConfig.getModel<gameRes.HeroInfo>(id) };
        locked.updateInfo(false);
        Me.AddGold(locked.nextUpgradeCost);
        GameFixture.Do("click heroBtn");
        GameFixture.Do("click " + GameFixture.Address(locked.name, "lvUpBtn"));
        GameFixture.Do("click menuBtn");
        Assert.True(HeroManager.instance.data.ContainsKey(id));
        Assert.Equal(1, (int)HeroManager.instance.heroDataInfos[id].heroLevel);
        // The server must list the new hero at level 1.
        GameFixture.RunUntil(() => Server().heroLevels.Exists(h => h.heroId == id && h.level == 1));
    }

    [Fact]
    public void AHeroLevelsUpByTenAndAHundredThenEvolves()
    {
        HeroDataInfo hero = FirstHero();
        // Ten times the cost of every level from the current one up to 1001.
        Me.AddGold(hero.GetUpgradeCostByMultiLevels((int)hero.heroLevel, 1001 - hero.heroLevel) * 10);
        GameFixture.Do("click heroBtn");
        HeroListCell row = HeroRow(1001);
        Click(row.lvUpBtn);
        Click(row.lvUpBtn);
        // The baseline is read after the two single-level clicks.
        int level = hero.heroLevel;
        Click(row.tenBtn);
        Assert.Equal(level + 10, (int)hero.heroLevel);
        Click(row.hundredBtn);
        Assert.Equal(level + 110, (int)hero.heroLevel);
        // Ten more hundreds are more than enough to reach 1000; e.g. from level 3 they would give
        // 1113 uncapped, yet the assert expects 1000, so the row stops there.
        for (int i = 0; i < 10; i++) Click(row.hundredBtn);
        Assert.Equal(1000, (int)hero.heroLevel);
        // Up to 20 single clicks for the step from 1000 to 1001.
        for (int i = 0; i < 20 && hero.heroLevel == 1000; i++) Click(row.lvUpBtn);
        GameFixture.Do("click menuBtn");
        Assert.Equal(1001, (int)hero.heroLevel);
        // After that step every skill of the hero must be locked again.
        Assert.True(hero.heroSkills.TrueForAll(id => !SkillManager.instance.allSkillInfo[id].isUnlocked));
        // Leftover gold is spent so it does not carry over into later facts.
        Me.SpendGold(Me.gold);
        GameFixture.RunUntil(() => Server().heroLevels.Exists(h => h.heroId == 1001 && h.level == 1001));
    }

    [Fact]
    public void AHeroSkillIsUnlockedForItsGold()
    {
        HeroDataInfo hero = FirstHero();
        // Buys one level at a time, paying each, until a skill is next to buy; at most 100 levels.
        for (int i = 0; i < 100 && hero.nextToBeBoughtSkill == null; i++)
        {
            Me.AddGold(hero.GetUpgradeCostByLevel(hero.heroLevel));
            HeroManager.instance.UpgradeHero(1001, 1);
        }
        SkillDataInfo skill = hero.nextToBeBoughtSkill;
        Me.AddGold(hero.nextToBeBoughtSkillCost);
        GameFixture.Do("click heroBtn");
        HeroListCell row = HeroRow(1001);
        // When a skill is buyable, the row's level-up button carries the skill-unlock label
        // instead.
        Assert.Equal("技能解锁", row.lvUpText.text);
        Click(row.lvUpBtn);
        GameFixture.Do("click menuBtn");
        Assert.True(skill.isUnlocked);
        // The server must hold the skill at the level it was unlocked at.
        GameFixture.RunUntil(() => Server().playerSkills.Exists(k => k.skillId == skill.skillID && k.level == skill.skillLevel));
    }

    [Fact]
    public void HeroInfoAndTheWeaponCollectionShowTheHeroes()
    {
        HeroDataInfo hero = FirstHero();
        GameFixture.Do("click heroBtn");
        GameFixture.Do("click " + GameFixture.Address(hero.name, "infoBtn"));
        HeroInfoUI info = Find<HeroInfoUI>(x => true);
        Assert.Equal(hero.name, info.nameText.text);
        // The info panel shows the level with plain ToString.
        Assert.Equal(hero.heroLevel.ToString(), info.lvText.text);
        Click(info.closeBtn);
        // The last row offers only its weapon button.
        string weaponRow = Find<HeroListCell>(c => c.weaponBtn.gameObject.activeSelf).name;
        // No line of the UI dump addresses anything under that row.
        Assert.DoesNotContain(GameFixture.UI(), l => l.Contains(" " + weaponRow + "/"));
        GameFixture.Do("click weaponBtn");
        WeaponUI weapons = Find<WeaponUI>(x => true);
        // The weapon panel's text must include the total from HeroManager.
        Assert.Contains("法宝总数:" + HeroManager.instance.getTotalWeaponNum(), weapons.proText.text);
        Click(weapons.btns[1].btn);
        // The second tab button shows hero 1002.
        Assert.Equal(GameConfig.getModel<gameRes.HeroInfo>(1002).name, weapons.heroNameText.text);
        Click(weapons.closeBtn);
        GameFixture.Do("click menuBtn");
        Assert.False(GameFixture.Shown("heroInfoUI") || GameFixture.Shown("weaponUI"));
    }

    [Fact]
    public void AnActiveSkillIsUnlockedAndUpgradedForGold()
    {
        ActiveSkillDataInfo skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[903];
        Me.AddGold(Me.GetUpgradeCostByMultiLevels(skill.requiredLevel));
        // UpgradePlayer adds the required level's count of levels, paid for just before.
        PlayerManager.instance.UpgradePlayer(skill.requiredLevel);
        int level = skill.skillLevel;
        Me.AddGold(skill.GetNextUpgradeCost());
        GameFixture.Do("click playerBtn");
        Click(Find<PlayerListCell>(c => c.nameText.text == skill.GetLocalizedName()).lvUpBtn);
        GameFixture.Do("click menuBtn");
        Assert.Equal(level + 1, (int)skill.skillLevel);
        // 140 times the tap damage at level 1, 70 more for each level above it.
        Assert.Equal(140 + 70 * level, skill.GetMagnitude());
        // The unlocked skill's button must show on the player view.
        Assert.True(SkillButton(903).gameObject.activeInHierarchy);
        GameFixture.RunUntil(() => Server().playerSkills.Exists(k => k.skillId == 903 && k.level == level + 1));
    }

    [Fact]
    public void AnActiveSkillStrikesTheEnemyAndCoolsDown()
    {
        ActiveSkillDataInfo skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[903];
        // Makes sure the skill is owned and off cooldown before its button is clicked.
        if (skill.skillLevel == 0) skill.UpgradeSkill();
        skill.ResetTimers();
        GameFixture.Do("wait 0.1");
        GameFixture.RunUntil(() => BattleManager.instance.currentEnemy != null);
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP;
        Click(SkillButton(903).btn);
        // The click must start the cooldown.
        Assert.True(skill.coolDownTimer > 0);
        // The strike must take at least ten times the tap damage, or kill the enemy.
        GameFixture.RunUntil(() => enemy.currentHP <= 0 || life - enemy.currentHP >= Me.currentDamage * 10);
        // The server must record a release time for the skill.
        GameFixture.RunUntil(() => Server().playerSkills.Exists(k => k.skillId == 903 && k.lastReleaseTime > 0));
    }

    [Fact]
    public void AShopPowerUpIsBoughtWithDiamondsAndRainsGold()
    {
        // If a BonusCash is already in stock, buying uses it and costs nothing; otherwise it costs
        // its price.
        int cost = PowerUpManager.instance.GetPowerUpInventoryCount(PowerUpID.BonusCash) > 0 ? 0 : PowerUpManager.instance.PowerUpCost(PowerUpID.BonusCash);
        Me.AddDiamond(cost);
        int diamonds = Me.diamonds;
        // All gold is spent, so gold afterwards can only come from the power-up.
        Me.SpendGold(Me.gold);
        GameFixture.Do("click shopBtn");
        Click(Find<ShopListCell>(c => c.nameText.text == "天降铜钱").lvUpBtn);
        GameFixture.Do("click menuBtn");
        Assert.Equal(diamonds - cost, (int)Me.diamonds);
        GameFixture.RunUntil(() => Server().diamond == diamonds - cost);
        GameFixture.RunUntil(() => Me.gold > 0);
    }
    [Fact]
    public void TheShopsCooldownClearReadiesAUsedSkillHereAndOnTheServer()
    {
        ActiveSkillDataInfo skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[903];
        if (skill.skillLevel == 0) skill.UpgradeSkill();
        skill.ResetTimers();
        // Using the skill first puts it on cooldown for the clear to reset.
        Click(SkillButton(903).btn);
        Me.AddDiamond(PowerUpManager.instance.PowerUpCost(PowerUpID.ClearSixSkillsCoolDownTime));
        GameFixture.Do("click shopBtn");
        Click(Find<ShopListCell>(c => c.nameText.text == "清除冷却").lvUpBtn);
        GameFixture.Do("click menuBtn");
        // A second lets the clear take effect before the timer is read.
        GameFixture.Do("wait 1");
        Assert.Equal(0, (double)skill.coolDownTimer);
        // The server must list a skill 100 and show 903's release time reset to 0.
        GameFixture.RunUntil(() => Server().playerSkills.Exists(k => k.skillId == 100) && Server().playerSkills.Find(k => k.skillId == 903).lastReleaseTime == 0);
    }
}
