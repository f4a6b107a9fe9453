using Shark;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartRunsToTheLoginScreenWithTablesAndServerList()
    {
        TestGame.Start();

        Assert.True(PlayerScene.IsShown("LoginUI"));
        Assert.True(Singleton<HotfixCfgMgr>.Instance.IsInit());
        Assert.True(GameManager.IsFinishReadClientTables && GameManager.IsFinishReadPreGameTables);
        Assert.Equal("LoginUI", DataInstance<Tab_UIInfo>.Instance.GetDataById(UIInfo.LoginUI).Path);
        Assert.Equal("127.0.0.1", DataInstance<Tab_fwqlist>.Instance.GetDataById(1).IP);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<LoginUI>(UIManager.GetUIByUIInfo(UIInfo.LoginUI)));
    }
}
