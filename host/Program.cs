// The start, as Unity would start the game: points the client at this machine, loads the first scene
// ("Splash") and runs frames, about 30 a second; typed lines (read on a thread of their own) run
// between frames, each followed by frames until the screens and the network settle (Host.Settle).
// Logs (the engine's, the game's, the server stand-in's) go to standard error; the screen to standard output.
//   host [--server] [--port N] [--data DIR]
//   --server: starts the server stand-in in this process on free loopback ports and logs in there;
//   --port: the login server's port on 127.0.0.1 otherwise (8001);
//   --data: persistentDataPath (PlayerPrefs, the saved account); a new temporary folder otherwise.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        TextWriter screen = Console.Out;
        Console.SetOut(Console.Error);
        GameServer server = null;
        int port = 8001;
        string data = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--server")
            {
                server = new GameServer(0, 0);
            }
            else if (args[i] == "--port" && i + 1 < args.Length)
            {
                port = int.Parse(args[++i]);
            }
            else if (args[i] == "--data" && i + 1 < args.Length)
            {
                data = args[++i];
            }
            else
            {
                screen.WriteLine("usage: host [--server] [--port N] [--data DIR]");
                return 2;
            }
        }
        if (server != null)
        {
            port = server.LoginPort;
        }
        Host.Setup("127.0.0.1", port, data ?? Directory.CreateTempSubdirectory("game-host-").FullName);

        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                lines.Add(line);
            }
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        bool quit = false;
        Application.QuitHandler = () => quit = true;
        Application.LoadLevel(Host.Scenes[0]);
        while (!quit && !lines.IsCompleted)
        {
            string line;
            if (!lines.TryTake(out line))
            {
                Host.Frame();
                continue;
            }
            if (Console.IsInputRedirected)
            {
                screen.WriteLine("> " + line);
            }
            quit = !Host.Execute(line, screen) || quit;
            Host.Settle();
        }
        com.think.io.SocketClient.instance.Disconnect();
        if (server != null)
        {
            server.Stop();
        }
        return 0;
    }
}
