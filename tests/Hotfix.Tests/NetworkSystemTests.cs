using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Shark;
using Xunit;

public class NetworkSystemTests : IDisposable
{
    private readonly GameServer m_Server = new GameServer(0);
    private readonly BlockingCollection<string> m_Received = new BlockingCollection<string>();

    public NetworkSystemTests()
    {
        m_Server.OnReceived += line => m_Received.Add(line);
        m_Server.Start();
        NetworkSystem.Instance.Init();
        NetworkSystem.Instance.Connect("127.0.0.1", m_Server.Port);
    }

    public void Dispose()
    {
        NetworkSystem.Instance.Reset(true);
        m_Server.Stop();
    }

    [Fact]
    public void SentMessageArrivesWholeAtTheServer()
    {
        CG_EquipDecompose_Ask ask = new CG_EquipDecompose_Ask();
        ask.EquipGuid = 1234567890123L;
        ask.IsHight = true;
        NetworkSystem.Instance.SendMessage(ask);

        Assert.Equal("CG_EquipDecompose_Ask {\"EquipGuid\":1234567890123,\"IsHight\":true}", NextLine("CG_"));
    }

    [Fact]
    public void PongFromTheServerFiresThePingEvent()
    {
        int ping = -1;
        Action<int> onPing = p => ping = p;
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePing, onPing);
        try
        {
            NextLine("Msg_Ping");
            long sent = ServerTimeHelper.LocalTime - 40;
            long serverTime = new DateTime(2026, 5, 1, 12, 0, 0).Ticks / TimeSpan.TicksPerMillisecond;
            Assert.True(m_Server.Send("Msg_Pong {\"send_ping_time\":" + sent + ",\"send_pong_time\":" + serverTime + "}"));

            Assert.True(TickUntil(() => ping >= 0));
            Assert.InRange(ping, 40, 5000);
            Assert.InRange(ServerTimeHelper.CurServerTime - serverTime, 20, 5000);
        }
        finally
        {
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePing, onPing);
        }
    }

    [Fact]
    public void DroppedConnectionIsLostUnlessTheClientResets()
    {
        NextLine("Msg_Ping");
        m_Server.DropClient();
        Assert.True(TickUntil(() => NetworkSystem.Instance.IsConnectionLost));
        Assert.False(NetworkSystem.Instance.IsConnected);

        NetworkSystem.Instance.Connect("127.0.0.1", m_Server.Port);
        NetworkSystem.Instance.IsTrytoResetClient = true;
        NetworkSystem.Instance.Reset();
        TickUntil(() => false, 200);
        Assert.False(NetworkSystem.Instance.IsConnectionLost);
        Assert.False(NetworkSystem.Instance.IsTrytoResetClient);
    }

    private string NextLine(string prefix)
    {
        string line;
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            NetworkSystem.Instance.Tick();
            if (m_Received.TryTake(out line, 10) && line.StartsWith(prefix))
            {
                return line;
            }
        }
        return null;
    }

    private static bool TickUntil(Func<bool> done, int milliseconds = 5000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            NetworkSystem.Instance.Tick();
            if (done())
            {
                return true;
            }
            Thread.Sleep(5);
        }
        return false;
    }
}
