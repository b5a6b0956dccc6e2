/*
 * Exercises loading on the bare engine loop: bundle assets ahead of Resources, the local config
 * and server notice, notice filtering, and sprite motion completion. Tests that need the loop
 * reset it first, and runFramesUntil drives frames for the asynchronous loads. Each test asserts
 * on the result itself rather than on the frame helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LoaderTests
{
    static void runFramesUntil(Func<bool> done)
    {
        // At most 300 frames, and it returns without failing, so callers check the result
        // themselves.
        for (int i = 0; i < 300 && !done(); i++)
            EngineLoop.RunFrame();
    }

    // A bundle downloaded through LoaderManager serves a view ahead of Resources; once the cache
    // is cleared the Resources view is used again.
    [Fact]
    public void ViewComesFromDownloadedBundleBeforeResources()
    {
        EngineLoop.Reset();
        string dir = Path.Combine(Path.GetTempPath(), "loaderTests" + Guid.NewGuid().ToString("N"));
        // The Resources prefab names the NoticeCellUI component and the bundle's copy names
        // NoticeUI, so the component that comes back shows which source served the view.
        Directory.CreateDirectory(Path.Combine(dir, "Resources/ui/noticeUI"));
        File.WriteAllText(Path.Combine(dir, "Resources/ui/noticeUI/noticeUI.prefab"), "NoticeCellUI");
        string bundle = Path.Combine(dir, "ios_ui.assetbundle");
        using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(zip.CreateEntry("assets/res/ui/noticeUI/noticeUI.prefab").Open()))
            w.Write("NoticeUI");
        Application.dataPath = dir;
        CacheManager.allClear();

        bool loaded = false;
        LoaderManager.version = -1;
        LoaderManager.completeHandler = () => loaded = true;
        LoaderManager.addPath(bundle);
        LoaderManager.startLoad(true);
        runFramesUntil(() => loaded);

        Assert.NotNull(ResLoader.loadAndInstantiate("ui/noticeUI/noticeUI").GetComponent<NoticeUI>());
        // With the cache cleared the bundle's view is gone, and the same path falls back to
        // Resources.
        CacheManager.allClear();
        Assert.NotNull(ResLoader.loadAndInstantiate("ui/noticeUI/noticeUI").GetComponent<NoticeCellUI>());
        // dataPath is put back to the repository for the tests that follow before the temporary
        // folder is deleted.
        Application.dataPath = Path.Combine(TestPaths.Repo, "Assets");
        Directory.Delete(dir, true);
    }

    // The shipped config.bytes, read as the loading scene reads it, gives the server paths.
    [Fact]
    public void ShippedConfigSetsServerPaths()
    {
        EngineLoop.Reset();
        Application.dataPath = Path.Combine(TestPaths.Repo, "Assets");
        bool done = false;
        ResControl.localConfig(() => done = true);
        runFramesUntil(() => done);

        Assert.True(done);
        Assert.EndsWith("/game.lc", PathConst.SERVER_PATH);
        Assert.EndsWith("/", PathConst.RESOURCE_PATH);
        Assert.Equal("false", ParseConfig.getValueByKey("isShowChannel"));
        Assert.Null(ParseConfig.getValueByKey("noSuchKey"));
    }

    // The server's shipped notice.bytes parses and the start chain goes on.
    [Fact]
    public void ShippedNoticeFileContinuesTheStart()
    {
        EngineLoop.Reset();
        // A file URL with forward slashes, so the notice is read from the repository instead of
        // over the network.
        PathConst.RESOURCE_PATH = "file://" + Path.Combine(TestPaths.Repo, "stubs/GameServer/res/").Replace('\\', '/');
        bool done = false;
        ResControl.loadNotice(() => done = true);
        runFramesUntil(() => done);

        Assert.True(done);
    }

    // Only notices for the platform whose time window holds "now" are appended.
    [Fact]
    public void NoticesFilteredByPlatformAndTime()
    {
        // With platform ios at time 200: a lists ios and its window 100 to 200 holds 200, so it is
        // kept; b is for uc only; c starts at 201; d ends at 199.
        NoticeParse.startParse("[{\"platform\":\"ios,uc\",\"title\":\"a\",\"content\":\"x\",\"time\":100,\"startTime\":100,\"endTime\":200},"
            + "{\"platform\":\"uc\",\"title\":\"b\",\"content\":\"y\",\"time\":100,\"startTime\":100,\"endTime\":200},"
            + "{\"platform\":\"ios\",\"title\":\"c\",\"content\":\"z\",\"time\":100,\"startTime\":201,\"endTime\":300},"
            + "{\"platform\":\"ios\",\"title\":\"d\",\"content\":\"w\",\"time\":50,\"startTime\":50,\"endTime\":199}]");
        // The list starts with one entry, so a count of two and "a" at index 1 show the match was
        // appended, not put in place of the list.
        List<NoticeData> list = new List<NoticeData> { new NoticeData() };
        NoticeParse.getData(list, "ios", 200);

        Assert.Equal(2, list.Count);
        Assert.Equal("a", list[1].title);
    }

    // A looping motion never reports completion; a once motion does, after its last frame.
    [Fact]
    public void SpriteReportsOnceMotionAfterItEnds()
    {
        EngineLoop.Reset();
        Application.dataPath = Path.Combine(TestPaths.Repo, "Assets");
        FairySprite fairy = new GameObject("fairy").AddComponent<FairySprite>();
        List<string> completed = new List<string>();
        fairy.aniPlayComplete += completed.Add;
        fairy.loadData();
        fairy.play("stand", PlayWrapMode.Loop);
        // Ninety frames of a looping motion must report no completion.
        for (int i = 0; i < 90; i++)
            EngineLoop.RunFrame();
        fairy.play("open", PlayWrapMode.Once);
        // One frame is not enough for the once motion to end.
        EngineLoop.RunFrame();
        Assert.Empty(completed);

        runFramesUntil(() => completed.Count > 0);
        Assert.Equal(new[] { "open" }, completed);
    }
}
