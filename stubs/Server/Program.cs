// Stand-in for the game server: started as `dotnet run --project stubs/Server [port]`; each line typed is sent to the client.
// Without a port it listens on the port of the first server in the client's server list (data/Client/fwqlist.txt).
using System;
using System.IO;
using Shark;

public static class Program
{
    public static void Main(string[] args)
    {
        int port;
        if (args.Length > 0)
        {
            port = int.Parse(args[0]);
        }
        else
        {
            DataInstance<Tab_fwqlist>.Instance.Load(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "Client", "fwqlist.txt")));
            port = DataInstance<Tab_fwqlist>.Instance.ListData[0].Port;
        }
        GameServer server = new GameServer(port);
        server.Start();
        Console.WriteLine("game server stand-in listening on 127.0.0.1:" + server.Port);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0)
            {
                server.Send(line);
            }
        }
        server.Stop();
    }
}
