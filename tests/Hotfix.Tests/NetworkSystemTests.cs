/*
 * Tests of NetworkSystem against the TestGame server. They cover an ask reaching the server with
 * its fields intact, a pong updating the ping and the server clock, and how a dropped connection
 * is reported and then cleared by a reset.
 */
using System;
using Shark;
using Xunit;

public class NetworkSystemTests
{
    [Fact]
    public void SentMessageArrivesWholeAtTheServer()
    {
        TestGame.Start();
        CG_EquipDecompose_Ask ask = new CG_EquipDecompose_Ask();
        ask.EquipGuid = 1234567890123L;
        ask.IsHight = true;
        NetworkSystem.Instance.SendMessage(ask);

        Assert.Equal("{\"EquipGuid\":1234567890123,\"IsHight\":true}", TestGame.Next("CG_EquipDecompose_Ask"));
    }

    [Fact]
    public void PongFromTheServerFiresThePingEvent()
    {
        int ping = -1;
        Action<int> onPing = p => ping = p;
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePing, onPing);
        try
        {
            // The ping is sent as 40 ms in the past, so the ping reported must be at least 40.
            long sent = ServerTimeHelper.LocalTime - 40;
            long serverTime = new DateTime(2026, 5, 1, 12, 0, 0).Ticks / TimeSpan.TicksPerMillisecond;
            TestGame.Send("Msg_Pong {\"send_ping_time\":" + sent + ",\"send_pong_time\":" + serverTime + "}");

            Assert.InRange(ping, 40, 5000);
            // The lower bound of 20 is half the 40 ms round trip set above.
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
        TestGame.Start();
        TestGame.Server.DropClient();
        Assert.True(TestGame.RunUntil(() => NetworkSystem.Instance.IsConnectionLost));
        Assert.False(NetworkSystem.Instance.IsConnected);

        TestGame.Reconnect();
        // With IsTrytoResetClient set, Reset must not leave the connection marked lost, and the
        // flag must be cleared afterwards.
        NetworkSystem.Instance.IsTrytoResetClient = true;
        NetworkSystem.Instance.Reset();
        // The predicate never holds, so this runs the loop for its full limit of 200 before the
        // checks.
        TestGame.RunUntil(() => false, 200);
        Assert.False(NetworkSystem.Instance.IsConnectionLost);
        Assert.False(NetworkSystem.Instance.IsTrytoResetClient);
        TestGame.Reconnect();
    }
}
