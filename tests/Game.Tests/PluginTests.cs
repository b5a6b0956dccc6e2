using Xunit;

public class PluginTests
{
    // Settings written by saveValue come back unchanged through getValue.
    [Fact]
    public void SavedSettingsRoundTrip()
    {
        GameControl.sessionKey = "key-42";
        GameControl.openAdVideo = false;
        GameControl.playerServerId = 9007199254740993L;
        GameControl.volume = 0.35f;
        GameControl.volume1 = 0.1f;
        GameSetManager.killInWave = 7;
        GameControl.exitTime = 1500000000;
        GameSetManager.artifact_newHelp = 2;
        GameControl.resVersion = 12;
        GameControl.showMsgByBossTime = 3;
        GameControl.localResVersion = "1.0.3";
        GameSetManager.saveValue();

        GameControl.sessionKey = string.Empty;
        GameControl.openAdVideo = true;
        GameControl.playerServerId = 0;
        GameControl.volume = 0;
        GameControl.volume1 = 0;
        GameSetManager.killInWave = 0;
        GameControl.exitTime = 0;
        GameSetManager.artifact_newHelp = 0;
        GameControl.resVersion = 0;
        GameControl.showMsgByBossTime = 0;
        GameControl.localResVersion = null;
        GameSetManager.getValue();

        Assert.Equal("key-42", GameControl.sessionKey);
        Assert.False(GameControl.openAdVideo);
        Assert.Equal(9007199254740993L, GameControl.playerServerId);
        Assert.Equal(0.35f, GameControl.volume);
        Assert.Equal(0.1f, GameControl.volume1);
        Assert.Equal(7, GameSetManager.killInWave);
        Assert.Equal(1500000000, GameControl.exitTime);
        Assert.Equal(2, GameSetManager.artifact_newHelp);
        Assert.Equal(12, GameControl.resVersion);
        Assert.Equal(3, GameControl.showMsgByBossTime);
        Assert.Equal("1.0.3", GameControl.localResVersion);
    }
}
