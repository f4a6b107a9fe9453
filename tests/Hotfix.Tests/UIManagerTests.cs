/*
 * Checks UIManager window handling. A window opens under its layer root with one logic instance,
 * and a window that replaces it brings it back when closed. An id with no UIInfo row is refused.
 */
using UnityEngine;
using Xunit;

public class UIManagerTests
{
    [Fact]
    public void WindowGetsItsLogicOnceUnderItsLayerAndClosingReopensTheOneBelow()
    {
        SoulPowerDecomposeUI below = TestGame.Show<SoulPowerDecomposeUI>(608);
        Assert.Equal("PopUIRoot", UIManager.GetUIByUIInfo(608).transform.parent.name);
        Assert.True(below.IsInited);
        // Showing an open window again returns the same logic instance rather than creating a new
        // one.
        Assert.Same(below, TestGame.Show<SoulPowerDecomposeUI>(608));

        Assert.NotNull(TestGame.Show<LingBaoDecompose>(1201));
        // Opening 1201 takes 608 off the open windows.
        Assert.Null(UIManager.GetUIByUIInfo(608));

        UIManager.CloseUI(1201);
        FrameLoop.RunFrames(2);
        Assert.Null(UIManager.GetUIByUIInfo(1201));
        // Closing 1201 reopens 608 within two frames, active and with its logic.
        Assert.True(UIManager.GetUIByUIInfo(608).activeInHierarchy);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<SoulPowerDecomposeUI>(UIManager.GetUIByUIInfo(608)));

        UIManager.CloseUI(608);
        FrameLoop.RunFrames(2);
        Assert.Null(UIManager.GetUIByUIInfo(608));
    }

    [Fact]
    public void WindowWithoutARowIsNotOpened()
    {
        TestGame.Start();
        // No UIInfo row for 99999, so ShowUI returns false and no window exists.
        Assert.False(UIManager.ShowUI(99999));
        Assert.Null(UIManager.GetUIByUIInfo(99999));
    }
}
