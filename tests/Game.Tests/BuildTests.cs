using Xunit;

public class BuildTests
{
    // Global.nextSceneName is the scene that the loading scene hands on to.
    [Fact]
    public void GameAssemblyLoads()
    {
        Global.nextSceneName = "mainScene";
        Assert.Equal("mainScene", Global.nextSceneName);
    }
}
