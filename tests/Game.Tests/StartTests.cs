using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using pritanex.game;
using UnityEngine;
using Xunit;

// The game from its start, as the host runs it: loadingScene through Main, the version check and
// LoginProxy to the server stand-in, Enter, create player, mainScene; then a second start.
[Collection("engine")]
public class StartTests
{
    static void runUntil(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(30);
        while (DateTime.Now < end && !done())
        {
            EngineLoop.RunFrame();
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    static bool shown(string name)
    {
        return Scenes.FindActive(name) != null;
    }

    [Fact]
    public void NewPlayerIsCreatedPlaysAndComesBackAfterRestart()
    {
        string dir = Path.Combine(Path.GetTempPath(), "startTests" + Guid.NewGuid().ToString("N"));
        string assets = Path.Combine(dir, "Assets");
        Directory.CreateDirectory(Path.Combine(assets, "StreamingAssets"));
        Directory.CreateSymbolicLink(Path.Combine(assets, "Resources"), Path.Combine(TestPaths.Repo, "Assets/Resources"));
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        File.WriteAllText(Path.Combine(assets, "StreamingAssets/config.bytes"), "{\"serverPath\":\"http://127.0.0.1:" + port + "/game.lc\",\"resPath\":\"http://127.0.0.1:" + port + "/\",\"isShowAdmob\":\"false\",\"isShowChannel\":\"false\",\"isUseAnySdk\":\"false\"}");
        new Thread(() => GameServer.Program.Main(new[] { "--port", port.ToString(), "--state", Path.Combine(dir, "players.bin"),
            "--res", Path.Combine(TestPaths.Repo, "stubs/GameServer/res"), "--data", Path.Combine(TestPaths.Repo, "Assets/Resources/data/pb.bytes") })) { IsBackground = true }.Start();
        string prefs = Path.Combine(dir, "prefs");

        EngineLoop.Reset();
        global::Program.Start(assets, prefs);
        runUntil(() => shown("enterBtn"));
        global::Program.Command("click enterBtn");
        runUntil(() => shown("sendBtn"));
        Assert.Equal(1, (NetManager.getProxyByName("loginProxy") as LoginProxy).currentPlayer.playerId);
        global::Program.Command("type nameText Hero");
        global::Program.Command("click sendBtn");
        runUntil(() => BattleManager.instance != null && BattleManager.instance.currentEnemy != null && !shown("sendBtn"));
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        double life = enemy.currentHP;
        global::Program.Command("tap");
        runUntil(() => enemy.currentHP < life);
        global::Program.Command("quit");

        EngineLoop.Reset();

        // A second start of the program logs the same player in, with no create-player panel.
        ProcessStartInfo host = new ProcessStartInfo("dotnet", "Host.dll --assets " + assets + " --prefs " + prefs)
        {
            WorkingDirectory = Path.GetDirectoryName(typeof(Scenes).Assembly.Location),
            RedirectStandardInput = true, RedirectStandardOutput = true
        };
        using (Process p = Process.Start(host))
        {
            p.StandardInput.Write("wait 8\nclick enterBtn\nwait 8\nui\nquit\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Matches("name:Hero\\s+id:[2-9]", output);
            Assert.DoesNotContain("sendBtn", output);
            Assert.Contains("mainUI", output);
        }
    }
}
