// Stand-in for the game server: a TCP listener on 127.0.0.1 that prints each message the client sends as
// "CG_Name {json}" and sends the client each line given to it as "GC_Name {json}". No game logic, no answers of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using ProtoBuf;
using Shark;

public class GameServer
{
    private static readonly JsonSerializerOptions s_ReadOptions = new JsonSerializerOptions
    {
        IncludeFields = true,
        PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
    };

    private readonly TcpListener m_Listener;
    private readonly object m_Lock = new object();
    private TcpClient m_Client;

    /// <summary>Each message received, as the line it is printed with.</summary>
    public event Action<string> OnReceived;

    public GameServer(int port)
    {
        m_Listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port
    {
        get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
    }

    public void Start()
    {
        m_Listener.Start();
        Thread accept = new Thread(AcceptLoop);
        accept.IsBackground = true;
        accept.Start();
    }

    public void Stop()
    {
        m_Listener.Stop();
        DropClient();
    }

    /// <summary>Closes the client's connection, as a server that goes down would.</summary>
    public void DropClient()
    {
        lock (m_Lock)
        {
            if (m_Client != null)
            {
                m_Client.Close();
                m_Client = null;
            }
        }
    }

    /// <summary>Sends "Name {json}" to the client; false when the line names no message or no client is there.</summary>
    public bool Send(string line)
    {
        line = line.Trim();
        int space = line.IndexOf(' ');
        string name = space < 0 ? line : line.Substring(0, space);
        string json = space < 0 ? "{}" : line.Substring(space + 1);
        Type type = FindType(name);
        if (type == null)
        {
            Console.Error.WriteLine("no message named " + name);
            return false;
        }
        byte[] frame = MessageCodec.Encode(JsonSerializer.Deserialize(json, type, s_ReadOptions));
        lock (m_Lock)
        {
            if (m_Client == null)
            {
                Console.Error.WriteLine("no client connected");
                return false;
            }
            m_Client.GetStream().Write(frame, 0, frame.Length);
        }
        return true;
    }

    public static string ToJson(object msg)
    {
        return JsonSerializer.Serialize(Fields(msg));
    }

    private static Type FindType(string name)
    {
        foreach (Type type in MessageRegistry.Types)
        {
            if (type.Name == name)
            {
                return type;
            }
        }
        return null;
    }

    // the message's protobuf fields only, nested structures and lists included
    private static object Fields(object value)
    {
        if (value == null || value.GetType().GetCustomAttribute<ProtoContractAttribute>() == null)
        {
            if (value is System.Collections.IList && !(value is byte[]))
            {
                List<object> items = new List<object>();
                foreach (object item in (System.Collections.IList)value)
                {
                    items.Add(Fields(item));
                }
                return items;
            }
            return value;
        }
        Dictionary<string, object> fields = new Dictionary<string, object>();
        foreach (MemberInfo member in value.GetType().GetMembers())
        {
            if (member.GetCustomAttribute<ProtoMemberAttribute>() == null)
            {
                continue;
            }
            PropertyInfo specified = value.GetType().GetProperty(member.Name + "Specified");
            if (specified != null && !(bool)specified.GetValue(value))
            {
                continue;
            }
            object field = member is PropertyInfo ? ((PropertyInfo)member).GetValue(value) : ((FieldInfo)member).GetValue(value);
            fields[member.Name] = Fields(field);
        }
        return fields;
    }

    private void AcceptLoop()
    {
        try
        {
            while (true)
            {
                TcpClient client = m_Listener.AcceptTcpClient();
                lock (m_Lock)
                {
                    m_Client = client;
                }
                Console.WriteLine("client connected");
                Thread read = new Thread(ReadLoop);
                read.IsBackground = true;
                read.Start(client);
            }
        }
        catch (SocketException)
        {
        }
    }

    private void ReadLoop(object state)
    {
        TcpClient client = (TcpClient)state;
        Stream stream = client.GetStream();
        byte[] lengthBytes = new byte[MessageCodec.LengthSize];
        try
        {
            while (true)
            {
                stream.ReadExactly(lengthBytes, 0, lengthBytes.Length);
                int length = (lengthBytes[0] << 24) | (lengthBytes[1] << 16) | (lengthBytes[2] << 8) | lengthBytes[3];
                byte[] frame = new byte[MessageCodec.LengthSize + length];
                Array.Copy(lengthBytes, frame, lengthBytes.Length);
                stream.ReadExactly(frame, MessageCodec.LengthSize, length);
                object msg = MessageCodec.Decode(frame);
                if (msg == null)
                {
                    continue;
                }
                string line = msg.GetType().Name + " " + ToJson(msg);
                Console.WriteLine(line);
                if (OnReceived != null)
                {
                    OnReceived(line);
                }
            }
        }
        catch (Exception)
        {
            Console.WriteLine("client disconnected");
            lock (m_Lock)
            {
                if (m_Client == client)
                {
                    m_Client = null;
                }
            }
        }
    }
}
