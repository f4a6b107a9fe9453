/*
 * Checks the start-up path: TestGame.Start, which runs only once per test run, reaches the login
 * screen with the tables, the hotfix config and the server list loaded. It also checks that a
 * config download from a missing CDN folder is logged to standard error and leaves the config
 * uninitialised. The URL config and the error stream are swapped only for that test and restored
 * in finally.
 */
using System.IO;
using DPFCommon;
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

    [Fact]
    public void ConfigThatFailsToLoadIsReportedAndLeavesTheStartWaiting()
    {
        TestGame.Start();
        string settings = Path.GetTempFileName();
        // CDN points at a folder that does not exist, so the download must fail.
        File.WriteAllText(settings, "CDN=NoSuchFolder\n");
        URLConfig saved = URLConfig.Instance;
        TextWriter error = System.Console.Error;
        StringWriter log = new StringWriter();
        try
        {
            URLConfig.Instance = new URLConfig(settings);
            System.Console.SetError(log);
            HotfixCfgMgr cfg = new HotfixCfgMgr();
            cfg.GetHotfixCfgFromCDN();
            FrameLoop.RunFrames(3);

            Assert.False(cfg.IsInit());
            Assert.Contains("### DownSvrTitleCfgCo", log.ToString());
            // The logged path is the CDN value followed by /Formal/dev/hotfixcfg.txt.
            Assert.Contains("NoSuchFolder/Formal/dev/hotfixcfg.txt", log.ToString());
        }
        finally
        {
            // Restores the error stream and URL config so later tests use the real ones.
            System.Console.SetError(error);
            URLConfig.Instance = saved;
            File.Delete(settings);
        }
    }
}
