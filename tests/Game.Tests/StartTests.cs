using System.Diagnostics;
using System.IO;
using Xunit;

// The start as the host runs it: loadingScene through Main, the version check and LoginProxy to the
// server stand-in, Enter, create player, mainScene (GameFixture); then a tap and a second start.
[Collection("game")]
public class StartTests
{
    readonly GameFixture game;

    public StartTests(GameFixture game)
    {
        this.game = game;
    }

    [Fact]
    public void NewPlayerIsCreatedPlaysAndComesBackAfterRestart()
    {
        Assert.Equal(1, game.NewPlayerId);
        Assert.True(GameFixture.Login().currentPlayer.playerId >= 2);
        GameFixture.RunUntil(() => BattleManager.instance.currentEnemy != null);
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP;
        GameFixture.Do("tap");
        GameFixture.RunUntil(() => enemy.currentHP < life);

        // A second start of the program logs the same player in, with no create-player panel.
        string output = GameFixture.Host(game.Assets, game.Prefs, "WindowsEditor", "", "wait 8\nclick enterBtn\nwait 8\nui\nquit\n");
        Assert.Matches("name:Hero\\s+id:[2-9]", output);
        Assert.DoesNotContain("sendBtn", output);
        Assert.Contains("mainUI", output);
        // The stage number shows from the start.
        Assert.Matches("coinText: [^\\n]*\\n\\s*numText: [1-9]", output);
    }

    [Fact]
    public void SavedSkillLevelComesBackAtTheNextStart()
    {
        // 灭天一棒 one level up, saved on the server as its row's button saves it.
        ActiveSkillDataInfo skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[903];
        skill.UpgradeSkill();
        BattleManager.instance.addLevelUpToList(pritanex.game.ModelType.SKILL, 903, (int)skill.skillLevel);
        GameFixture.Settle();

        string output = GameFixture.Host(game.Assets, game.Prefs, "WindowsEditor", "", "wait 8\nclick enterBtn\nwait 8\nclick playerBtn\nui\nquit\n");
        Assert.Matches("nameText: 灭天一棒\\s+lvText: " + (int)skill.skillLevel + "\\s", output);
    }
}
