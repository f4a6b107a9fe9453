/*
 * Keeps one TCP connection to the game server, which Tick opens from the loaded server list. A
 * background thread reads length-prefixed frames, decodes them with MessageCodec and queues the
 * messages. Tick, on the caller's thread, then pings, notices a lost connection and hands each
 * queued message to the handler registered for its exact runtime type. The read thread and Tick
 * share the concurrent queue and the volatile m_Lost flag; send failures set the flag too. Init
 * has to register the handlers before Tick can dispatch anything.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Shark
{
    /// <summary>
    /// The connection to the game server: messages go out as frames of MessageCodec; frames are read on their own
    /// thread and each decoded message is handed, on Tick, to the handler registered for its type.
    /// </summary>
    public class NetworkSystem
    {
        /// <summary>
        /// Both values are milliseconds of ServerTimeHelper.LocalTime: the gap between pings and
        /// the gap between connect attempts.
        /// </summary>
        public const int PingInterval = 5000;
        public const int ConnectInterval = 5000;

        public static readonly NetworkSystem Instance = new NetworkSystem();

        /// <summary>
        /// Registering a second handler for the same type replaces the first.
        /// </summary>
        private readonly Dictionary<Type, Action<object>> m_Handlers = new Dictionary<Type, Action<object>>();
        private readonly ConcurrentQueue<object> m_Received = new ConcurrentQueue<object>();
        /// <summary>
        /// Makes each frame's Write finish before the next one starts, so the bytes of two frames
        /// never interleave on the stream.
        /// </summary>
        private readonly object m_SendLock = new object();
        private TcpClient m_Client;
        private NetworkStream m_Stream;
        private Thread m_ReadThread;
        private volatile bool m_Lost;
        private long m_LastPingTime;
        /// <summary>
        /// Starting at minus ConnectInterval lets the first attempt through at once: now - (-5000)
        /// &gt;= 5000 for any now &gt;= 0.
        /// </summary>
        private long m_LastConnectTime = -ConnectInterval;

        /// <summary>Off while the client goes back to login; a new connection turns it on again.</summary>
        public bool CanProcessMsg { get; set; }

        /// <summary>Set while the client closes the connection on purpose, so that it is not taken for a lost one.</summary>
        public bool IsTrytoResetClient { get; set; }

        public bool IsConnected
        {
            // Turns false as soon as a read or send fails, before Tick has closed the client.
            get { return m_Client != null && !m_Lost; }
        }

        /// <summary>The connection went down without the client closing it.</summary>
        public bool IsConnectionLost { get; private set; }

        public int PingTime { get; private set; }

        /// <summary>How many received messages have been handed to their handlers.</summary>
        public long HandledCount { get; private set; }

        public void Init()
        {
            CanProcessMsg = true;
            MsgHandlerRegister.RegisterAll(this);
        }

        public void RegisterHandler(Type msgType, Action<object> handler)
        {
            m_Handlers[msgType] = handler;
        }

        public void Connect(string ip, int port)
        {
            // Closes any previous connection without clearing the queue, so messages already read
            // from it are still handled.
            Reset();
            TcpClient client = new TcpClient();
            client.NoDelay = true;
            client.Connect(ip, port);
            m_Client = client;
            m_Stream = client.GetStream();
            m_Lost = false;
            IsConnectionLost = false;
            CanProcessMsg = true;
            // With zero here, the first Tick after a connect sends a ping right away.
            m_LastPingTime = 0;
            m_ReadThread = new Thread(ReadLoop);
            m_ReadThread.IsBackground = true;
            m_ReadThread.Name = "NetworkSystem.Read";
            // The read thread gets the stream as its argument, so it keeps using its own stream
            // even after Close sets m_Stream to null.
            m_ReadThread.Start(m_Stream);
            LogModule.DebugLog("NetworkSystem: connected to " + ip + ":" + port);
        }

        /// <summary>Connects, at most every ConnectInterval, to the first game server of the server list once it is loaded.</summary>
        private void ConnectServer()
        {
            long now = ServerTimeHelper.LocalTime;
            List<Tab_fwqlist> servers = DataInstance<Tab_fwqlist>.Instance.ListData;
            if (servers.Count == 0 || now - m_LastConnectTime < ConnectInterval)
            {
                return;
            }
            // The time is stamped before the attempt, so failed attempts are also spaced
            // ConnectInterval apart.
            m_LastConnectTime = now;
            GameManager.gameManager.LoginInfo.AccData.m_nServerId = servers[0].Id;
            GameManager.gameManager.LoginInfo.AccData.m_strServerName = servers[0].Name;
            try
            {
                Connect(servers[0].IP, servers[0].Port);
            }
            catch (SocketException e)
            {
                // After a failed connect m_Client stays null, so a later Tick tries again.
                LogModule.WarningLog("NetworkSystem: no game server at " + servers[0].IP + ":" + servers[0].Port + ": " + e.Message);
            }
        }

        public void SendMessage(object msg)
        {
            if (!IsConnected)
            {
                LogModule.WarningLog("NetworkSystem: not connected, " + msg.GetType().Name + " not sent");
                return;
            }
            // When Encode gives null, the message is dropped without a log.
            byte[] frame = MessageCodec.Encode(msg);
            if (frame == null)
            {
                return;
            }
            try
            {
                lock (m_SendLock)
                {
                    m_Stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception e)
            {
                LogModule.ErrorLog("NetworkSystem: send of " + msg.GetType().Name + " failed: " + e.Message);
                // Marking the connection lost here lets Tick close it once the queue is empty.
                m_Lost = true;
            }
        }

        public void SelectRole(string charName, long charGuid, int charLvl)
        {
            CG_SelectRole msg = new CG_SelectRole();
            msg.CharName = charName;
            msg.CharGuid = charGuid;
            msg.CharLvl = charLvl;
            SendMessage(msg);
        }

        public void Tick()
        {
            if (m_Client == null)
            {
                ConnectServer();
                return;
            }
            // Closing waits until the queue is empty, so handlers still receive everything read
            // before the connection dropped.
            if (m_Lost && m_Received.IsEmpty)
            {
                LogModule.ErrorLog("NetworkSystem: the connection to the server was lost");
                Close();
                IsConnectionLost = true;
                return;
            }
            long now = ServerTimeHelper.LocalTime;
            if (now - m_LastPingTime >= PingInterval)
            {
                m_LastPingTime = now;
                Msg_Ping ping = new Msg_Ping();
                ping.send_ping_time = now;
                SendMessage(ping);
            }
            object msg;
            // CanProcessMsg is checked before each message, so a handler that turns it off stops
            // the batch and leaves the rest queued.
            while (CanProcessMsg && m_Received.TryDequeue(out msg))
            {
                Action<object> handler;
                if (!m_Handlers.TryGetValue(msg.GetType(), out handler))
                {
                    LogModule.WarningLog("NetworkSystem: no handler for " + msg.GetType().Name);
                    continue;
                }
                // The count goes up before the call, so handlers that throw are counted too;
                // messages with no handler are not.
                HandledCount++;
                try
                {
                    handler(msg);
                }
                catch (Exception e)
                {
                    // The exception is caught so that one failing handler does not hold back the
                    // messages after it.
                    LogModule.ErrorLog("NetworkSystem: handler of " + msg.GetType().Name + " failed: " + e);
                }
            }
        }

        public void OnPong(long sendPingTime, long sendPongTime)
        {
            // Example: a ping sent at local time 1000 whose pong arrives at 1080 gives PingTime
            // 80, and the server clock is set to sendPongTime + 40.
            PingTime = ServerTimeHelper.GetPingTime(sendPingTime);
            ServerTimeHelper.SyncServerTime(sendPongTime, sendPingTime);
        }

        public void ClearQueuedMsg()
        {
            object msg;
            while (m_Received.TryDequeue(out msg))
            {
            }
        }

        /// <summary>Closes the connection on purpose; bClearQueue also drops what was received and not handled yet.</summary>
        public void Reset(bool bClearQueue = false)
        {
            // The flag is on while Close waits for the read thread, so the read failure caused by
            // the closing socket within that wait is not logged or taken as a loss.
            IsTrytoResetClient = true;
            Close();
            IsTrytoResetClient = false;
            if (bClearQueue)
            {
                ClearQueuedMsg();
            }
        }

        public void Shutdown()
        {
            // Unlike Reset, this leaves the flag on until a later Connect, whose Reset sets it
            // back to false.
            IsTrytoResetClient = true;
            Close();
            ClearQueuedMsg();
        }

        private void Close()
        {
            if (m_Client == null)
            {
                return;
            }
            // Closing the client makes the read thread's blocking read throw, which ends ReadLoop.
            m_Client.Close();
            // A thread cannot join itself. The join waits at most one second.
            if (m_ReadThread != null && m_ReadThread != Thread.CurrentThread)
            {
                m_ReadThread.Join(1000);
            }
            m_Client = null;
            m_Stream = null;
            m_ReadThread = null;
            // Clearing m_Lost lets the next Connect start clean. Tick sets IsConnectionLost itself
            // after calling Close.
            m_Lost = false;
        }

        private void ReadLoop(object state)
        {
            Stream stream = (Stream)state;
            byte[] lengthBytes = new byte[MessageCodec.LengthSize];
            try
            {
                while (true)
                {
                    stream.ReadExactly(lengthBytes, 0, lengthBytes.Length);
                    // The length is big-endian. For example, the bytes 00 00 01 00 give 256, and a
                    // set top bit gives a negative value.
                    int length = (lengthBytes[0] << 24) | (lengthBytes[1] << 16) | (lengthBytes[2] << 8) | lengthBytes[3];
                    // A negative length or one over 16 MiB ends the loop through the catch below,
                    // the same as a dropped connection.
                    if (length < 0 || length > 16 * 1024 * 1024)
                    {
                        throw new IOException("frame length " + length + " out of range");
                    }
                    // The frame keeps its length prefix because Decode is given the whole frame.
                    byte[] frame = new byte[MessageCodec.LengthSize + length];
                    Array.Copy(lengthBytes, frame, lengthBytes.Length);
                    // ReadExactly throws when the stream ends part way through, so a server
                    // closing the connection also ends the loop.
                    stream.ReadExactly(frame, MessageCodec.LengthSize, length);
                    object msg = MessageCodec.Decode(frame);
                    // A message that decodes to null is skipped, and reading goes on.
                    if (msg != null)
                    {
                        m_Received.Enqueue(msg);
                    }
                }
            }
            catch (Exception e)
            {
                if (!IsTrytoResetClient)
                {
                    LogModule.ErrorLog("NetworkSystem: read ended: " + e.Message);
                    m_Lost = true;
                }
            }
        }
    }
}
