using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as the player runs it, started once for the test run: the scene, HotFixStart.Start(), the frames up to
/// LoginUI, and the client connected to a game server stand-in of its own.
/// </summary>
public static class TestGame
{
    /// <summary>
    /// The guid used for the main player and its role in every sync; the leaderboard tests pass
    /// 1001 as this player's own row.
    /// </summary>
    public const long PlayerGuid = 1001;

    private static GameServer s_Server;

    public static GameServer Server
    {
        // Using the server starts the game first, so it is never read before it exists.
        get { Start(); return s_Server; }
    }

    /// <summary>Connects the client again to the test's server stand-in, and waits for its first ping there.</summary>
    public static void Reconnect()
    {
        // The ping count is taken before connecting, so only a ping from this new connection ends
        // the wait.
        int pings = s_Pings;
        NetworkSystem.Instance.Connect("127.0.0.1", Server.Port);
        Assert.True(RunUntil(() => Volatile.Read(ref s_Pings) > pings, 10000));
    }
    /// <summary>
    /// Every line but pings is queued here for Next and Drain.
    /// </summary>
    private static readonly BlockingCollection<string> s_Received = new BlockingCollection<string>();
    private static int s_Pings;

    public static void Start()
    {
        // A non-null s_Server marks the game as started; a second Start does nothing.
        if (s_Server != null)
        {
            return;
        }
        s_Server = new GameServer(0);
        // The handler is attached before the server starts, so no early line is missed.
        s_Server.OnReceived += line =>
        {
            // Pings are only counted, never queued, so Next never returns them.
            if (line.StartsWith("Msg_Ping")) Interlocked.Increment(ref s_Pings);
            else s_Received.Add(line);
        };
        s_Server.Start();
        PlayerScene.Build();
        HotFixStart.Start();
        Assert.True(FrameLoop.RunUntil(() => PlayerScene.IsShown("LoginUI"), 3000));
        Reconnect();
    }

    /// <summary>Started, with the main player in the world (its sync read the public tables).</summary>
    public static void EnterGame()
    {
        Start();
        // The main player is synced only once; later calls keep the player already in the world.
        if (Singleton<ObjManager>.Instance.MainPlayer == null)
        {
            Send("GC_SyncMainPlayer {\"Guid\":" + PlayerGuid + ",\"RoleName\":\"Alice\",\"Level\":50,\"MenPai\":10,\"Sex\":2,\"CombatValue\":12345,\"VipLvl\":3,\"ServerId\":1}");
        }
    }

    /// <summary>Enters the world as the player does: the role list, Enter on the role selection, then the main player's sync in scene 4
    /// with the given fields ("" or ",\"Name\":value…"); frames run until the scene is loaded under the HUD.</summary>
    public static void EnterScene(string fields)
    {
        EnterGame();
        Send("GC_CharList {\"CharList\":[{\"CharGuid\":" + PlayerGuid + ",\"CharName\":\"Alice\",\"CharLvl\":50,\"CharMenPai\":10,\"CharSex\":2}]}");
        Click(ComponentFactory.Inst.GetComponent<SelectRoleUILogic>(UIManager.GetUIByUIInfo(90)).GetAttrList().m_lstUIButton[1]);
        Send("GC_SyncMainPlayer {\"Guid\":" + PlayerGuid + ",\"RoleName\":\"Alice\",\"Level\":50,\"MenPai\":10,\"Sex\":2,\"CombatValue\":12345,\"VipLvl\":3,\"SceneId\":4" + fields + "}");
        Assert.True(RunUntil(() => PlayerScene.IsShown("NewMainUI") && !PlayerScene.IsShown("UILoading")));
    }

    /// <summary>Logs out as the game does (pools reset, windows cleared, the login scene loaded) and connects again.</summary>
    public static void BackToLogin()
    {
        GameManager.gameManager.BackToLogin();
        Assert.True(RunUntil(() => PlayerScene.IsShown("LoginUI")));
        Reconnect();
    }

    /// <summary>The server sends "GC_Name {json}"; frames run until the client has handled it.</summary>
    public static void Send(string line)
    {
        Start();
        if (!NetworkSystem.Instance.IsConnected)
        {
            Reconnect();
        }
        // The handled count is read before sending, so the wait ends on this message and not an
        // earlier one.
        long handled = NetworkSystem.Instance.HandledCount;
        // The server send is retried each frame until it succeeds or 10 seconds pass.
        Assert.True(RunUntil(() => s_Server.Send(line), 10000), line);
        Assert.True(RunUntil(() => NetworkSystem.Instance.HandledCount > handled, 10000), "not handled: " + line);
        // One more frame, so whatever the handler scheduled has run before the caller asserts.
        FrameLoop.RunFrame();
    }

    /// <summary>The json of the next message that the server receives with that name, frames running meanwhile; null if none comes.</summary>
    public static string Next(string name)
    {
        string line = null;
        // The result of RunUntil is ignored; on timeout line stays null.
        RunUntil(() =>
        {
            string taken;
            // Lines with other names are taken and dropped while scanning, so a later Next cannot
            // see them.
            while (s_Received.TryTake(out taken))
            {
                // The trailing space stops a name from matching a longer name that starts with it.
                if (taken.StartsWith(name + " "))
                {
                    line = taken.Substring(name.Length + 1);
                    return true;
                }
            }
            return false;
        });
        return line;
    }

    /// <summary>Forgets what the server has received so far.</summary>
    public static void Drain()
    {
        string taken;
        while (s_Received.TryTake(out taken))
        {
        }
    }

    /// <summary>Opens a window by id as the game does and gives its logic component.</summary>
    public static T Show<T>(int id) where T : ComponentBase
    {
        Start();
        Assert.True(UIManager.ShowUI(id), "window " + id);
        // Two frames for the window to be built and its logic attached.
        FrameLoop.RunFrames(2);
        GameObject window = UIManager.GetUIByUIInfo(id);
        Assert.NotNull(window);
        return ComponentFactory.Inst.GetComponent<T>(window);
    }

    public static void Click(Component widget)
    {
        UICamera.Click(widget.gameObject);
        FrameLoop.RunFrame();
    }

    /// <summary>
    /// done is checked before each frame, so a condition already met costs no frame; returns false
    /// once the time limit has passed.
    /// </summary>
    public static bool RunUntil(Func<bool> done, int milliseconds = 3000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.ElapsedMilliseconds > milliseconds)
            {
                return false;
            }
            FrameLoop.RunFrame();
            // The short sleep gives the server's thread time to send and receive between frames.
            Thread.Sleep(1);
        }
        return true;
    }
}
