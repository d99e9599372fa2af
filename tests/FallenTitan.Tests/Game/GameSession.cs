using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using FallenTitan;
using GameServer;
using PlayerHost;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// Collections run in this order: the tests that need no game first, then the start path, then the city's jobs.
[assembly: TestCollectionOrderer("FallenTitan.Tests.Game.SessionOrderer", "FallenTitan.Tests")]

namespace FallenTitan.Tests.Game
{
    // The one game of a test run (the engine and the game keep static state, as in Unity): the stand-in server with
    // every rules file of stubs/GameServer/rules and its HTTP folder, the first scene as stubs/Player builds it, and
    // the way from the start screen into the city by the README's commands.
    public static class GameSession
    {
        public static readonly StringWriter ServerLog = new StringWriter();
        public static StandInServer Server { get; private set; }

        // Ports are free ones of this machine (several test runs may share it): each 'listen' port of the rules and
        // the HTTP folder's own address are rewritten to them, and the game's login and HTTP settings point there.
        public static void Start()
        {
            if (Server != null)
            {
                return;
            }
            string root = Path.Combine(AppContext.BaseDirectory, "ServerFiles");
            string rules = Rules.ReadText(Path.Combine(root, "rules"));
            foreach (Match listen in Regex.Matches(rules, @"^listen (\d+)", RegexOptions.Multiline))
            {
                // The port in 'listen' lines and in the replies that name it: a port field ("m_PortNumber":9002) or an
                // address ("127.0.0.1:9003").
                string port = FreePort().ToString();
                rules = Regex.Replace(rules, @"(^listen |""\w*[Pp]ort\w*"":|127\.0\.0\.1:)" + listen.Groups[1].Value + @"\b", "${1}" + port, RegexOptions.Multiline);
            }
            int httpPort = FreePort();
            string http = Path.Combine(TestSetup.DataDir + "-http");
            foreach (string file in Directory.GetFiles(Path.Combine(root, "http"), "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(http, Path.GetRelativePath(Path.Combine(root, "http"), file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                if (file.EndsWith(".zip"))
                {
                    File.Copy(file, copy, true);
                }
                else
                {
                    File.WriteAllText(copy, File.ReadAllText(file).Replace("127.0.0.1:8089", "127.0.0.1:" + httpPort));
                }
            }
            Server = new StandInServer { Log = ServerLog };
            Server.Start(rules, 0);
            Server.StartHttp(http, httpPort);
            FTClientManager.LoginServerPort = Server.LoginPort;
            FTClientManager.UpdateServerUrl = "http://127.0.0.1:" + httpPort;
            FTClientManager.NoticeServerUrl = "http://127.0.0.1:" + httpPort;
            FirstScene.Build();
            // The update check, then the start screen with the register panel.
            Assert.True(TestSetup.RunUntil(() => Commands.Find("Button (Register)") != null, 60), "no start screen:\n" + Commands.Run("screen"));
            Frames.Run(1f);
        }

        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static bool InCity
        {
            get
            {
                FTSceneMain scene = FTSceneManager.GetManager() == null ? null : FTSceneManager.GetManager().getMainScene();
                return scene != null && scene.id == 1 && scene.IsLoaded && UIMain.getInstance() != null;
            }
        }

        // Back in the city with its loading screen done (its jump points act only a moment after it).
        public static void WaitCityLoaded()
        {
            Assert.True(TestSetup.RunUntil(() => InCity && ZalveFen.GTListenerFactory.GetInstance().m_current_listener.Is_Load_End
                && !ZalveFen.GTSceneManager.GetManager().loadMoment, 30), "not back in the city:\n" + Commands.Run("screen"));
        }

        // Logs in as the README says (register, login, enter the selected role) unless the game is in the city already.
        public static void EnterCity()
        {
            Start();
            if (!InCity)
            {
                Assert.True(TestSetup.RunUntil(() => Commands.Find("Input (PasswordConfirm)") != null, 20), "no register panel:\n" + Commands.Run("screen"));
                Do("type Input (Account) tester", "type Input (PasswordFirst) secret1", "type Input (PasswordConfirm) secret1",
                    "click Button (Register)", "click Btn_Start", "wait 1", "click Button (Login)", "wait 1", "click Btn_Start", "wait 2",
                    "click Button_enter");
                Assert.True(TestSetup.RunUntil(() => InCity, 20), "not in the city:\n" + Commands.Run("screen"));
            }
            // The start-up replies reach their models.
            Frames.Run(2f);
        }

        // Runs each command as the player types it, with half a second of frames after each; then what is on screen.
        public static string Do(params string[] steps)
        {
            foreach (string step in steps)
            {
                string output = Commands.Run(step);
                if (output.StartsWith("no active object") || output.Contains(" failed: "))
                {
                    throw new InvalidOperationException(step + ": " + output + "\n" + Commands.Run("screen"));
                }
                Frames.Run(0.5f);
            }
            return Commands.Run("screen");
        }

        // The hall fades in on right_menu_1; a button of it opens its system and closes the hall.
        public static string FromHall(string button)
        {
            return Do("click right_menu_1", "wait 0.5", "click " + button, "wait 0.5");
        }

        // What the server has printed: its threads write through its synchronized writer, which locks itself.
        public static string ServerText
        {
            get { lock (Server.Log) { return ServerLog.ToString(); } }
        }

        // Where the server log ends now; Since(mark) is what it printed after.
        public static int Mark
        {
            get { return ServerText.Length; }
        }

        public static string Since(int mark)
        {
            return ServerText.Substring(mark);
        }

        // Runs frames until the server has printed the text after the mark.
        public static string WaitFor(int mark, string text, double seconds = 10)
        {
            TestSetup.RunUntil(() => Since(mark).Contains(text), seconds);
            return Since(mark);
        }
    }

    // The city, reached once for the test classes of the "City" collection.
    public class CityFixture
    {
        public CityFixture()
        {
            GameSession.EnterCity();
        }
    }

    [CollectionDefinition("City")]
    public class CityCollection : ICollectionFixture<CityFixture>
    {
    }

    public class SessionOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == "City" ? 2 : c.DisplayName.EndsWith(".StartPathTests") ? 1 : 0).ThenBy(c => c.DisplayName);
        }
    }
}
