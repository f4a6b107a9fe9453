/*
 * Handles a pong message by passing its ping and pong timestamps to NetworkSystem and then firing
 * Event_UpdatePing with the ping time computed from them; input that is not a Msg_Pong is ignored.
 */
using System;
using Shark;

public class MsgPongHandler
{
    public static void Execute(Object msg)
    {
        Msg_Pong pong = msg as Msg_Pong;
        if (null == pong)
        {
            return;
        }

        NetworkSystem.Instance.OnPong(pong.send_ping_time, pong.send_pong_time);
        int pingTime = ServerTimeHelper.GetPingTime(pong.send_ping_time);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePing, pingTime);
    }
}
