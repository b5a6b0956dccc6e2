/*
 * Two tests over the engine's static state. The first saves a set of settings with saveValue,
 * overwrites each one, and reloads them with getValue from the same directory, so every value must
 * come back from the prefs file. The second switches the platform to UC and calls login twice,
 * once with no local account and once with a named account. It then runs frames until both answers
 * reach the login event, and restores the platform and handler afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs tests of one collection one after another, so these tests and the other "engine"
/// tests never touch the shared statics at the same time.
/// </summary>
[Collection("engine")]
public class PluginTests
{
    // Settings written by saveValue come back unchanged through getValue after a restart (the
    // prefs file read again).
    [Fact]
    public void SavedSettingsRoundTrip()
    {
        // A new directory for each run means getValue can only read what this run's saveValue
        // wrote.
        string dir = Path.Combine(Path.GetTempPath(), "pluginTests" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = dir;
        GameControl.sessionKey = "key-42";
        GameControl.openAdVideo = false;
        // 9007199254740993 is 2^53 + 1, which a double cannot hold exactly, so the assertion fails
        // if the id passes through a double on its way to the file and back.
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

        // Every field gets a value different from the saved one, so each assertion below proves
        // that getValue read the field back.
        GameControl.sessionKey = string.Empty;
        GameControl.openAdVideo = true;
        GameControl.playerServerId = 0;
        GameControl.volume = GameControl.volume1 = 0;
        GameSetManager.killInWave = GameControl.exitTime = GameSetManager.artifact_newHelp = 0;
        GameControl.resVersion = GameControl.showMsgByBossTime = 0;
        GameControl.localResVersion = null;
        Application.persistentDataPath = dir;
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

    // The UC SDK's JSON answers reach the game's login event: no local account fails, the named
    // account signs in with its sid.
    [Fact]
    public void UcLoginSignsInTheLocalAccount()
    {
        EngineLoop.Reset();
        ParseConfig.parse(Encoding.UTF8.GetBytes("{\"isShowChannel\":\"true\"}"));
        GameControl.currentPlatform = pritanex.game.PlatformType.UC;
        List<object> got = new List<object>();
        // The handler records the status when no array comes with the event, and otherwise the
        // array's first item.
        ActionManager.platformSDKLoginEvent = (stats, arr) => got.Add(arr == null ? (object)stats : arr[0]);
        PlatformMessageHandle.current.init();
        UCGameSdk.localAccount = null;
        PlatformMessageHandle.current.login();
        UCGameSdk.localAccount = "uc-7";
        PlatformMessageHandle.current.login();
        // The answers come in over later frames; the exact-sequence assertion below also checks
        // that the failure arrives before the sign-in.
        for (int i = 0; i < 40; i++) EngineLoop.RunFrame();
        // Restoring these statics keeps later tests in the collection from running as UC or firing
        // this handler.
        GameControl.currentPlatform = pritanex.game.PlatformType.IOS;
        ActionManager.platformSDKLoginEvent = null;

        Assert.Equal(new object[] { PlatformMessageTypeLoginStats.fail, "uc-7" }, got);
    }
}
