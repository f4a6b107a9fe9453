/*
 * Drives the game as a client would. TestGame.Send feeds server messages written as a name
 * followed by JSON, FrameLoop steps frames, and TestGame.Next returns the next queued client
 * message of a name, or null when there is none. The asserts read the singletons, shader globals
 * and shown panels. Static state that a test changes, such as the weather switch, the platform or
 * the held Escape key, is restored in finally.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Xunit;

public class GameManagerTests
{
    // server time in milliseconds at which the weather cycle (560 s, from the code's epoch) stands at t seconds
    private static void SetWeatherClock(double t)
    {
        // Seconds become ticks (t * 1e7), then milliseconds (/ 10000). The added 100000 whole
        // cycles of 560000 ms move the time forward without changing its place in the cycle. For t
        // = 20 this gives the base in ms plus 20000 plus 56000000000.
        long ms = (636786493000000000L + (long)(t * 1e7)) / TimeSpan.TicksPerMillisecond + 560000L * 100000;
        // The clock is set through a Msg_Pong whose pong time is the wanted server time and whose
        // ping time is the current local time.
        TestGame.Send("Msg_Pong {\"send_ping_time\":" + ServerTimeHelper.LocalTime + ",\"send_pong_time\":" + ms + "}");
    }

    [Fact]
    public void WeatherFactorFollowsTheServerClockOnceTheNightQuestIsReached()
    {
        // Weather must not be shut for the factor to follow the clock; finally puts the static
        // preference back either way.
        PlayerPreferenceData.ShutWeatherMgr = false;
        try
        {
            // With missions 90 and 70 held, the factor is 1 with WEATHER_ON. After 70 is abandoned
            // and the scene is entered again holding 78, the factor follows the clock.
            TestGame.EnterScene(",\"Mission\":{\"MissionIds\":[90,70],\"MissionTypes\":[2,1]}");
            Assert.Equal(1f, Shader.GetGlobalFloat("_Factor"));
            Assert.True(Shader.IsKeywordEnabled("WEATHER_ON"));

            TestGame.Send("GC_AbandonMission {\"MissionId\":70}");
            Assert.Null(GameManager.gameManager.MissionManager.Missions.GetMissionById(70));
            TestGame.EnterScene(",\"Mission\":{\"MissionIds\":[78],\"MissionTypes\":[1]}");
            double[] at = { 20, 200, 420, 500 };
            // Expected factors at 20, 200, 420 and 500 s into the cycle, compared to two decimal
            // places.
            float[] factor = { 0.5f, 0f, 0.5f, 1f };
            for (int i = 0; i < at.Length; i++)
            {
                SetWeatherClock(at[i]);
                Assert.Equal(factor[i], Shader.GetGlobalFloat("_Factor"), 2);
            }

            PlayerPreferenceData.ShutWeatherMgr = true;
            CEventManager.Instance.FireEvent(EEventType.Event_SelectShutWeatherMgr);
            Assert.True(Shader.IsKeywordEnabled("WEATHER_OFF"));
            Assert.Equal(0f, Shader.GetGlobalFloat("_Factor"));
        }
        finally
        {
            PlayerPreferenceData.ShutWeatherMgr = false;
            TestGame.BackToLogin();
        }
    }

    [Fact]
    public void CopySceneInCooldownOffersThePaidClear()
    {
        TestGame.EnterGame();
        DateTime now = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        // Packs a time into decimal digits as month, day, hour, minute and second: 3 May 14:05:09
        // gives 503140509.
        Func<DateTime, int> stamp = t => t.Month * 100000000 + t.Day * 1000000 + t.Hour * 10000 + t.Minute * 100 + t.Second;
        // Scene 2502 stamped 1000 s ago is out of cooldown, and so is 2501, which is never
        // stamped. Stamped 100 s ago, 2502 is in cooldown.
        TestGame.Send("GC_UpdateMissionData {\"Ids\":[2502],\"Values\":[" + stamp(now.AddSeconds(-1000)) + "]}");
        Assert.False(GameManager.gameManager.IsCopySceneCD(2502));
        Assert.False(GameManager.gameManager.IsCopySceneCD(2501));

        TestGame.Send("GC_UpdateMissionData {\"Ids\":[2502],\"Values\":[" + stamp(now.AddSeconds(-100)) + "]}");
        // With 10 of money type 2 the paid clear is refused with a tip; with 50 the same click
        // sends CG_ClearCopySceneCD_Ask for 2502.
        TestGame.Send("GC_UpdateMoney {\"MoneyType\":2,\"Value\":10}");
        Assert.True(GameManager.gameManager.IsCopySceneCD(2502));
        ClickBoxOK();
        Assert.Equal("Not enough YuanBao.", GameManager.gameManager.MessagtTipManager.LastTip);

        TestGame.Send("GC_UpdateMoney {\"MoneyType\":2,\"Value\":50}");
        Assert.True(GameManager.gameManager.IsCopySceneCD(2502));
        ClickBoxOK();
        Assert.Equal("{\"CopySceneId\":2502}", TestGame.Next("CG_ClearCopySceneCD_Ask"));
    }

    private static void ClickBoxOK()
    {
        // Two frames let the box appear before its first listed button is clicked, and two more
        // run before the caller checks the outcome.
        FrameLoop.RunFrames(2);
        MessageBoxLogic box = ComponentFactory.Inst.GetComponent<MessageBoxLogic>(UIManager.GetUIByUIInfo(UIInfo.MessageBox));
        TestGame.Click(box.GetAttrList().m_lstUIButton[0]);
        FrameLoop.RunFrames(2);
    }

    [Fact]
    public void DeviceReportIsSentOnce()
    {
        TestGame.Start();
        // After Drain, two calls yield a single CG_SynchronizeInformation carrying the device
        // model; a second Next finds none.
        TestGame.Drain();
        GameManager.gameManager.SendBossHouTaiMessage();
        GameManager.gameManager.SendBossHouTaiMessage();
        Assert.Contains("\"ModelInformation\":\"" + SystemInfo.deviceModel + "\"", TestGame.Next("CG_SynchronizeInformation"));
        Assert.Null(TestGame.Next("CG_SynchronizeInformation"));
    }

    [Fact]
    public void EnterGameEventGoesToTheSdkWithTheRole()
    {
        TestGame.EnterGame();
        List<string> logged = new List<string>();
        // Collects every log line while attached. Exactly one line arrives for the two Dot calls,
        // so EVENT_NOT_DOTTED logs nothing.
        Application.LogCallback log = (condition, stack, type) => logged.Add(condition);
        Application.logMessageReceived += log;
        SdkEvent.Dot(SdkEvent.EVENT_ENTER_GAME);
        SdkEvent.Dot("EVENT_NOT_DOTTED");
        Application.logMessageReceived -= log;

        string sent = Assert.Single(logged);
        Assert.Contains("\"event_type\":\"EVENT_ENTER_GAME\"", sent);
        Assert.Contains("\"roleID\":\"" + TestGame.PlayerGuid + "\"", sent);
    }

    [Fact]
    public void BackToLoginResetsThePoolsAndShowsLogin()
    {
        TestGame.EnterGame();
        TestGame.Send("GC_UpdateMoney {\"MoneyType\":2,\"Value\":77}");
        PlayerData before = GameManager.gameManager.PlayerDataPool;

        GameManager.gameManager.BackToLogin();
        Assert.True(TestGame.RunUntil(() => PlayerScene.IsShown("LoginUI")));

        Assert.NotSame(before, GameManager.gameManager.PlayerDataPool);
        Assert.Equal(0, GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(MONEYTYPE.MONEYTYPE_BindYuanBao));
        Assert.Null(Singleton<ObjManager>.Instance.MainPlayer);
        TestGame.Reconnect();
    }

    [Fact]
    public void BackKeyOnAndroidClosesTheOpenTipsFirst()
    {
        TestGame.Start();
        Assert.True(UIManager.ShowUI(2200));
        FrameLoop.RunFrames(2);
        Assert.NotNull(UIManager.GetUIByUIInfo(2200));
        // Android and a held Escape are set for exactly one frame and restored in finally, since
        // the stub keeps Escape down until it is released.
        RuntimePlatform platform = Application.platform;
        Application.platform = RuntimePlatform.Android;
        Input.SetKeyDown(KeyCode.Escape, true);
        try
        {
            FrameLoop.RunFrame();
        }
        finally
        {
            Input.SetKeyDown(KeyCode.Escape, false);
            Application.platform = platform;
        }
        FrameLoop.RunFrames(2);
        Assert.Null(UIManager.GetUIByUIInfo(2200));
        Assert.True(PlayerScene.IsShown("LoginUI"));
    }
}
