// Stands in for the Unity player: the program that starts the game. It builds the first scene, then runs frames in
// real time; lines typed on standard input are commands (see Commands), run on the loop between frames.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PlayerHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    lines.Enqueue(line);
                }
                lines.Enqueue("quit");
            });
            reader.IsBackground = true;
            reader.Name = "stdin";

            FirstScene.Build();
            reader.Start();

            while (!Commands.QuitRequested && !UnityEngine.Application.quitRequested)
            {
                string line;
                while (!Commands.QuitRequested && lines.TryDequeue(out line))
                {
                    string output = Commands.Run(line);
                    if (output.Length > 0)
                    {
                        Console.Out.WriteLine("> " + output.Replace("\n", "\n> "));
                        Console.Out.Flush();
                    }
                }
                if (!Commands.QuitRequested)
                {
                    Frames.Step();
                }
            }
            return 0;
        }
    }
}
