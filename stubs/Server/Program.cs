// Stand-in for the game server: started as `dotnet run --project stubs/Server [port]`; each line typed is sent to the client.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        GameServer server = new GameServer(int.Parse(args[0]));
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
