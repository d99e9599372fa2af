// Stand-in for the game's servers: a plain console program on loopback, not a game server.
// It prints what the client sends and answers only what the rules file and typed lines say.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    public static class Program
    {
        private const string Usage =
            "usage: GameServer <rules file or folder> [--login-port N] [--listen N]... [--http-port N --http-root DIR]\n" +
            "  rules: 'listen <port>', 'on <request> [<class>] [reply <message> [<class>|-] [<JSON>]]', '#' comments\n" +
            "  typed: 'send <message> [<class>|-] [<JSON>]' (to every connected client), 'quit'";

        public static int Main(string[] args)
        {
            string rulesFile = null;
            int loginPort = 9001;
            string loginPortSetting = Environment.GetEnvironmentVariable("FT_LOGIN_PORT");
            if (!string.IsNullOrEmpty(loginPortSetting))
            {
                loginPort = int.Parse(loginPortSetting);
            }
            List<string> extraListens = new List<string>();
            int httpPort = 0;
            string httpRoot = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--login-port": loginPort = int.Parse(value); i++; break;
                    case "--listen": extraListens.Add("listen " + int.Parse(value)); i++; break;
                    case "--http-port": httpPort = int.Parse(value); i++; break;
                    case "--http-root": httpRoot = value; i++; break;
                    case "--help":
                    case "-h":
                        Console.WriteLine(Usage);
                        return 0;
                    default:
                        if (rulesFile != null || args[i].StartsWith("--", StringComparison.Ordinal))
                        {
                            Console.Error.WriteLine(Usage);
                            return 2;
                        }
                        rulesFile = args[i];
                        break;
                }
            }

            string rulesText = rulesFile == null ? "" : Rules.ReadText(rulesFile);
            rulesText += "\n" + string.Join("\n", extraListens);

            StandInServer server = new StandInServer();
            try
            {
                server.Start(rulesText, loginPort);
                if (httpPort > 0)
                {
                    server.StartHttp(httpRoot ?? ".", httpPort);
                }
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                if (line == "quit")
                {
                    break;
                }
                if (!line.StartsWith("send ", StringComparison.Ordinal))
                {
                    Console.WriteLine(Usage);
                    continue;
                }
                try
                {
                    int count = server.Send(line);
                    Console.WriteLine("[server] sent to " + count + " client(s)");
                }
                catch (Exception e)
                {
                    Console.WriteLine("[server] " + e.Message);
                }
            }
            server.Stop();
            return 0;
        }
    }
}
