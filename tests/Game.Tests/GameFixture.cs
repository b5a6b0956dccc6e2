using System.Diagnostics;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The game started once as a player starts it: the server stand-in on a free port, the host's
// scenes from loadingScene, Enter, and a new player named Hero, into the main scene with an enemy.
// The tests of the "game" collection play their jobs on it one after another.
public class GameFixture
{
    public readonly string Assets, Prefs;
    public readonly long NewPlayerId;

    public GameFixture()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game" + Guid.NewGuid().ToString("N"));
        Assets = Path.Combine(dir, "Assets");
        Prefs = Path.Combine(dir, "prefs");
        Directory.CreateDirectory(Path.Combine(Assets, "StreamingAssets"));
        Directory.CreateSymbolicLink(Path.Combine(Assets, "Resources"), Path.Combine(TestPaths.Repo, "Assets/Resources"));
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        File.WriteAllText(Path.Combine(Assets, "StreamingAssets/config.bytes"), "{\"serverPath\":\"http://127.0.0.1:" + port + "/game.lc\",\"resPath\":\"http://127.0.0.1:" + port + "/\",\"isShowAdmob\":\"false\",\"isShowChannel\":\"false\",\"isUseAnySdk\":\"false\"}");
        new Thread(() => GameServer.Program.Main(new[] { "--port", port.ToString(), "--state", Path.Combine(dir, "players.bin"),
            "--res", Path.Combine(TestPaths.Repo, "stubs/GameServer/res"), "--data", Path.Combine(TestPaths.Repo, "Assets/Resources/data/pb.bytes"), "--battles" })) { IsBackground = true }.Start();
        // The game's first request goes out at once: it starts when the server listens (seen, not
        // connected to: a connection while the listener starts can break it).
        for (int i = 0; i < 3000 && !IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port); i++)
            Thread.Sleep(10);

        EngineLoop.Reset();
        global::Program.Start(Assets, Prefs);
        RunUntil(() => Shown("enterBtn"));
        Do("click enterBtn");
        RunUntil(() => Shown("sendBtn"));
        NewPlayerId = Login().currentPlayer.playerId;
        Do("type nameText Hero");
        Do("click sendBtn");
        RunUntil(() => BattleManager.instance != null && BattleManager.instance.currentEnemy != null && !Shown("sendBtn"));
    }

    public static LoginProxy Login()
    {
        return NetManager.getProxyByName("loginProxy") as LoginProxy;
    }

    // Runs frames until done and every request to the server answered, for at most the given
    // seconds of real time; done is not asked again once it held (it may tap or click). A frame
    // longer than the host's runs only while no request is out: the game times its requests out in
    // game time.
    public static void RunUntil(Func<bool> done, double seconds = 30, float frame = 1f / 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        bool finished;
        while (!(finished = HttpUtil.isSucceed && done()) && DateTime.Now < end)
        {
            if (frame > 1f / 30 && HttpUtil.isSucceed) EngineLoop.RunFrame(frame);
            else
            {
                EngineLoop.RunFrame();
                Thread.Sleep(5);
            }
        }
        Assert.True(finished || done());
    }

    // Lets the game finish its exchanges with the server (the replies set diamonds and relics;
    // level-ups go out a second after the last one), so a test starts from totals both agree on.
    public static void Settle()
    {
        RunUntil(() => BattleManager.instance == null || !BattleManager.instance.IsInvoking("sendLevelUp"));
    }

    // The host program started as a player starts it, with its own Assets and PlayerPrefs folders.
    public static string Host(string assets, string prefs, string platform, string player, string commands)
    {
        ProcessStartInfo host = new ProcessStartInfo("dotnet", "Host.dll --platform " + platform + " --assets " + assets + " --prefs " + prefs)
        {
            WorkingDirectory = Path.GetDirectoryName(typeof(Scenes).Assembly.Location),
            RedirectStandardInput = true, RedirectStandardOutput = true
        };
        host.Environment["LOCAL_PLAYER_ID"] = player;
        using (Process p = Process.Start(host))
        {
            p.StandardInput.Write(commands);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    public static bool Shown(string name)
    {
        return Scenes.FindActive(name) != null;
    }

    // A typed command of the host: tap [ADDRESS], click ADDRESS, type ADDRESS TEXT, wait SECONDS,
    // background SECONDS, back.
    public static void Do(string command)
    {
        global::Program.Command(command);
    }

    // What the host's `ui` prints, line by line.
    public static string[] UI()
    {
        StringWriter o = new StringWriter();
        Scenes.PrintUI(o);
        return o.ToString().Split(Environment.NewLine);
    }

    // The address `ui` prints for that button on the row that shows that text.
    public static string Address(string rowText, string button)
    {
        string line = UI().First(l => l.Contains("/" + button + " |") && l.Split(" | ").Contains(rowText));
        return line.Substring(line.IndexOf(") ") + 2).Split(' ')[0];
    }
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}
