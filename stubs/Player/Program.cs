// Stand-in for the Unity player: `dotnet run --project stubs/Player [frames]` builds the scene, starts the hotfix
// (HotFixStart.Start, as the host does), runs frames until LoginUI is shown, then keeps running frames in real time
// until standard input closes or the frame limit (the argument) is reached.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
    public const int StartFrameLimit = 3000;

    public static int Main(string[] args)
    {
        int limit = args.Length > 0 ? int.Parse(args[0]) : -1;
        PlayerScene.Build();
        HotFixStart.Start();

        int startLimit = limit >= 0 ? Math.Min(limit, StartFrameLimit) : StartFrameLimit;
        if (!FrameLoop.RunUntil(() => PlayerScene.IsShown("LoginUI") || Application.isQuitRequested, startLimit))
        {
            Console.WriteLine("[Player] LoginUI not shown after " + Time.frameCount + " frames");
            return 1;
        }
        Console.WriteLine("[Player] LoginUI shown at frame " + Time.frameCount + " (" + Time.time.ToString("F1") + " s game time)");

        bool inputClosed = false;
        Thread reader = new Thread(() =>
        {
            while (Console.In.ReadLine() != null)
            {
            }
            inputClosed = true;
        });
        reader.IsBackground = true;
        reader.Start();
        while (!Volatile.Read(ref inputClosed) && !Application.isQuitRequested && (limit < 0 || Time.frameCount < limit))
        {
            FrameLoop.RunFrame();
            Thread.Sleep((int)(FrameLoop.FrameSeconds * 1000));
        }
        Console.WriteLine("[Player] stopped at frame " + Time.frameCount);
        Application.Quit();
        return 0;
    }
}
