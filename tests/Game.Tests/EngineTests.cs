using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EngineTests
{
    static string NewAssets()
    {
        string dir = Path.Combine(Path.GetTempPath(), "engine-tests-" + Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "Resources", "ani"));
        Application.dataPath = dir;
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        EngineLoop.Reset();
        return dir;
    }

    static void Run(float seconds)
    {
        for (int i = 0; i < Mathf.RoundToInt(seconds * 30); i++) EngineLoop.RunFrame();
    }

    // The luck-box effect: a second trigger restarts the string-started coroutine, so the animation
    // runs deleteTime from the last trigger; the view's wired animator is the clone's own.
    [Fact]
    public void BoxEffectRestartsItsTimerOnTheInstantiatedAnimator()
    {
        string dir = NewAssets();
        File.WriteAllText(Path.Combine(dir, "Resources", "ani", "box.prefab"), "BoxEffect\n");
        GameObject template = ResLoader.load<GameObject>("ani/box");
        BoxEffect box = ResLoader.loadAndInstantiate("ani/box").GetComponent<BoxEffect>();
        Assert.True(box.animator.transform.IsChildOf(box.transform));

        ActionManager.boxEffectPlayerEvent();
        Run(0.6f);
        ActionManager.boxEffectPlayerEvent();
        Run(0.6f);
        Assert.True(box.animator.GetBool("play"));
        Run(0.5f);
        Assert.False(box.animator.GetBool("play"));
        Assert.False(template.GetComponent<BoxEffect>().animator.GetBool("play"));
    }

    // Short-lived effects remove themselves once delayTime of frame time has passed.
    [Fact]
    public void AutoDestroyRemovesItsObjectAfterItsDelay()
    {
        NewAssets();
        AutoDestroy auto = new GameObject("effect").AddComponent<AutoDestroy>();
        EngineLoop.RunFrame(0.05f);
        Assert.True(auto != null);
        EngineLoop.RunFrame(0.05f);
        Assert.True(auto == null);
        Assert.Null(GameObject.Find("effect"));
    }

    // Settings saved before a restart are read back after it.
    [Fact]
    public void SavedSettingsSurviveARestart()
    {
        NewAssets();
        GameSetManager.saveDoubleFairyTime(1234);
        EngineLoop.Reset();
        Assert.Equal(1234, GameSetManager.getDoubleFairyTime());
    }
}

[Collection("game")]
public class MenuTabTests
{
    // The menu's tabs share the view's ToggleGroup: opening the hero tab turns the player tab off;
    // clicking the open tab again closes it.
    [Fact]
    public void OpeningTheHeroTabTurnsThePlayerTabOff()
    {
        menuUI menu = Object.FindObjectOfType<menuUI>();
        GameFixture.Do("click playerBtn");
        GameFixture.Do("click heroBtn");
        Assert.True(menu.heroBtn.isOn);
        Assert.False(menu.playerBtn.isOn);
        GameFixture.Do("click heroBtn");
        Assert.False(menu.heroBtn.isOn);
    }
}
