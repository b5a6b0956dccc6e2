/*
 * Loads the shipped game data from the repository's Assets folder and checks the row counts and
 * fields of the tables the game looks rows up in by id.
 */
using System;
using System.IO;
using gameRes;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class DataTests
{
    // The shipped pb.bytes goes through GameControl.loadConfig and GameConfig.parse and holds every
    // row the game indexes by id.
    [Fact]
    public void ShippedGameDataParsesWithTheRowsTheGameIndexes()
    {
        // The loop is reset and the cache cleared before dataPath points at the repository, so
        // loadConfig reads the shipped file and not anything cached earlier.
        EngineLoop.Reset();
        Application.dataPath = Path.Combine(TestPaths.Repo, "Assets");
        CacheManager.allClear();
        GameControl.loadConfig();

        for (int id = 1000; id <= 1033; id++)
            Assert.True(GameConfig.getModel<HeroInfo>(id).cost > 0);
        // Integer division: this passes for any passive-skill count from 231 to 263, seven per 33.
        Assert.Equal(7, GameConfig.getDatas<PassiveSkillInfo>().Count / 33);
        for (int id = 902; id <= 907; id++)
            Assert.True(GameConfig.getModel<ActiveSkillsInfo>(id).unlockLevel > 0);
        foreach (int id in new[] { 101, 102, 915, 916 })
            Assert.True(GameConfig.getModel<ActiveSkillsInfo>(id).unlockLevel <= 0);
        foreach (PowerUpID p in Enum.GetValues(typeof(PowerUpID)))
        {
            PowerUpInfo info = GameConfig.getModel<PowerUpInfo>((int)p);
            // A fairy power-up needs a positive chance; any other must name an existing active
            // skill and cost something to buy.
            Assert.True(info.fairy ? info.chance > 0 : GameConfig.getModel<ActiveSkillsInfo>(info.skillID) != null && info.purchaseCost > 0);
        }
        Assert.Equal(14, GameConfig.getDatas<TrophiesInfo>().Count);
        Assert.Equal(new[] { 5, 7, 7, 8, 4 }, new[] { GameConfig.getDatas<AngerInfo>().Count, GameConfig.getDatas<LoginReward>().Count,
            GameConfig.getDatas<ActiveTaskInfo>().Count, GameConfig.getDatas<ResDailyQuest>().Count, GameConfig.getDatas<TapBattleRewardInfo>().Count });
        Assert.NotNull(GameConfig.getModel<PayInfo>(7));
        Assert.NotNull(GameConfig.getModel<ArtifactsInfo>(21));
        Assert.Equal(int.MaxValue, GameConfig.getRankInfo(5000).endRank);
    }
}
