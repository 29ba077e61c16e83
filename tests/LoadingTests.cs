using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
    [Fact]
    public void LoadingPanelGivesWayToTheMainPanelAfterThreeSeconds()
    {
        var menu = new GameObject("Menu").AddComponent<Loading>();
        menu.LoadingP = new GameObject("LoadingP");
        menu.mainPanel = new GameObject("mainPanel");
        Frames.Step();
        Assert.True(menu.LoadingP.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
        Frames.Run(2.96f);
        Assert.True(menu.LoadingP.activeSelf);
        Frames.Step();
        Assert.False(menu.LoadingP.activeSelf);
        Assert.True(menu.mainPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
