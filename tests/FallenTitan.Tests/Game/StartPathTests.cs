using System;
using System.IO;
using FallenTitan;
using GameServer;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The program as the player starts it (stubs/Player's first scene) against the stand-in server with the
    // example rules (stubs/GameServer/rules) and HTTP folder: update check, login, roles, the city.
    public class StartPathFixture
    {
        public readonly StandInServer Server;

        /// <summary>
        /// xUnit builds this fixture once for StartPathTests, so GameSession.Start runs once and
        /// every step shares its engine, server and log.
        /// </summary>
        public StartPathFixture()
        {
            GameSession.Start();
            // Kept so that steps can read the server's ports and push messages to the client.
            Server = GameSession.Server;
        }
    }

    /// <summary>
    /// Steps are named Step1 to Step9c because they sort as text; a name such as Step10 would sort
    /// before Step2.
    /// </summary>
    [TestCaseOrderer("FallenTitan.Tests.Game.StepOrderer", "FallenTitan.Tests")]
    public class StartPathTests : IClassFixture<StartPathFixture>
    {
        readonly StartPathFixture m_fixture;

        public StartPathTests(StartPathFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary>
        /// Runs each command and then passes 1.5 to Frames.Run so the game can react before the
        /// next command. It returns each command's output followed by a newline, then the final
        /// screen. For example, Do("a", "b") gives "outA\noutB\n" plus the screen text.
        /// </summary>
        string Do(params string[] steps)
        {
            string shown = "";
            foreach (string step in steps)
            {
                shown += Commands.Run(step) + "\n";
                Frames.Run(1.5f);
            }
            return shown + Commands.Run("screen");
        }

        [Fact]
        public void Step1_FirstStartDownloadsTheResourcesAndShowsTheLoginScreen()
        {
            // Nothing is clicked here; the fixture's startup alone must have fetched the manifest
            // and the zip and reached the login screen.
            string manifest = File.ReadAllText(Path.Combine(TestSetup.DataDir, "GTGamePackage.xml"));
            Assert.Contains("res.zip", manifest);
            Assert.True(Directory.Exists(Path.Combine(TestSetup.DataDir, "res")));
            Assert.Contains("GET /res.zip -> 200", GameSession.ServerText);
            Assert.Contains("Btn_Start", Commands.Run("screen"));
        }

        [Fact]
        public void Step2_EmptyAccountIsRefusedAndNothingIsSent()
        {
            string screen = Do("click Button (Register)");
            Assert.Contains("account create error 15", screen);
            Assert.DoesNotContain("GM_ACCOUNT_CREATE", GameSession.ServerText);
            // Clicks ok on the error message so that step 3 starts from the login screen again.
            Do("click Image Button ok");
        }

        [Fact]
        public void Step3_LoginListsTheRolesOfTheChosenServer()
        {
            string screen = Do("type Input (Account) tester", "type Input (PasswordFirst) secret1", "type Input (PasswordConfirm) secret1",
                "click Button (Register)", "click Btn_Start", "click Button (Login)", "click Btn_Start", "wait 3");
            string log = GameSession.ServerText;
            Assert.Contains("\"m_AccountName\":\"tester\"", log);
            Assert.Contains("GM_CHOOSE_AREA", log);
            // The log must hold a line tagged with the second listed port, which shows that
            // traffic went there.
            Assert.Contains("[" + m_fixture.Server.Ports[1] + " #", log);
            Assert.Contains("Row_0  \"Tester\\nLV1\"", screen);
            Assert.Contains("Row_1  \"Second\\nLV3\"", screen);
        }

        [Fact]
        public void Step4_NewRoleGetsTheSuggestedNameAndAnEmptyNameIsNotSent()
        {
            const string input = "Camera/Role/PanelName/name/Input";
            string screen = Do("click Button_create", "wait 2");
            Assert.Contains("name/Input  \"Tester\"", screen);

            // Typing with no text leaves the name empty, so no GM_ROLE_CREATE may reach the
            // server.
            Do("type " + input, "click Button_create");
            Assert.DoesNotContain("GM_ROLE_CREATE", GameSession.ServerText);

            Do("type " + input + " Hero", "click Button_create", "click Button_Create_return", "wait 2");
            Assert.Contains("\"m_RoleName\":\"Hero\"", GameSession.ServerText);
        }

        [Fact]
        public void Step5_DeletedRoleLeavesTheList()
        {
            string screen = Do("click Row_1", "click Button_delete", "click Image Button ok");
            // 5002 is the id the delete request must carry for Row_1, the role shown as "Second".
            Assert.Contains("\"roleID\":5002", GameSession.ServerText);
            Assert.DoesNotContain("Second", screen);
            Assert.Contains("Tester", screen);
        }

        [Fact]
        public void Step6_EnteringTheRoleLoadsTheCityWithThePlayerWhereTheReplyPutsIt()
        {
            Do("click Button_enter", "wait 8");
            FTSceneMain city = FTSceneManager.GetManager().getMainScene();
            Assert.NotNull(city);
            Assert.Equal(1, city.id);
            Assert.True(city.IsLoaded);
            Assert.Equal("Tester", FTPlayerLocal.roleInfo.m_Name);
            Vector3 position = FTPlayerLocal.Instance().obj.transform.position;
            // The coordinates are compared to one decimal place.
            Assert.Equal(-40f, position.x, 1);
            Assert.Equal(-30f, position.z, 1);
            Assert.NotNull(UIMain.getInstance());
        }

        [Fact]
        public void Step7_ServerHeartbeatIsAnsweredOnTheLogicConnection()
        {
            Assert.Equal(1, m_fixture.Server.Send("GM_ROLE_HEARTBEAT_MESSAGE -"));
            Assert.True(TestSetup.RunUntil(() => GameSession.ServerText.Contains("<- GM_ROLE_HEARTBEAT_MESSAGE (1307)")), GameSession.ServerText);
        }

        [Fact]
        public void Step8_NextStartDownloadsAgainABundleWhoseEarlierDownloadFailedItsCheck()
        {
            // The manifest lists one bundle; the data folder holds a whole earlier download of it with other bytes.
            string http = TestSetup.DataDir + "-http";
            string manifestPath = Path.Combine(http, "GTGamePackage.xml");
            string manifest = File.ReadAllText(manifestPath);
            byte[] bundle = System.Text.Encoding.ASCII.GetBytes("the bundle as the server has it");
            // The served bundle gets known bytes. Its MD5, in lower-case hex, goes into the
            // manifest, so any other bytes fail the check.
            File.WriteAllBytes(Path.Combine(http, "effect.assetbundle"), bundle);
            string md5 = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(bundle)).ToLowerInvariant();
            File.WriteAllText(manifestPath, manifest.Replace("<assetbundles />", "<assetbundles><resource version=\"1\" url=\""
                + FTClientManager.UpdateServerUrl + "/effect.assetbundle\" md5=\"" + md5 + "\" size=\"" + bundle.Length + "\" downloaded=\"false\" /></assetbundles>"));
            string temp = Path.Combine(TestSetup.DataDir, "1_effect.assetbundle.tmp");
            // A zero-filled file of the same length as the bundle, named with the resource
            // version, stands for the earlier download. Its MD5 cannot match, so the client must
            // fetch the bundle again and remove this file.
            File.WriteAllBytes(temp, new byte[bundle.Length]);
            string stored = Path.Combine(TestSetup.DataDir, "effect.assetbundle");
            try
            {
                GameObject updateManager = StartUpdateManager();

                Assert.True(TestSetup.RunUntil(() => File.Exists(stored), 20), GameSession.ServerText);
                Assert.Equal(bundle, File.ReadAllBytes(stored));
                Assert.False(File.Exists(temp));
                Assert.Contains("GET /effect.assetbundle -> 200", GameSession.ServerText);
                Assert.Contains("effect.assetbundle", File.ReadAllText(Path.Combine(TestSetup.DataDir, "GTGamePackage.xml")));
                // Unity-style == reports a destroyed GameObject as null, so this waits for the
                // update manager to finish and destroy itself.
                Assert.True(TestSetup.RunUntil(() => updateManager == null, 10));
            }
            finally
            {
                // Only the served manifest is restored; the served bundle stays in the HTTP
                // folder.
                File.WriteAllText(manifestPath, manifest);
            }
        }

        [Fact]
        public void Step9a_ForcedNewZipIsUnpackedIntoTheResourceFolderAndRecorded()
        {
            // Version 2 of the zip, forced, with a folder whose name holds "res".
            string http = TestSetup.DataDir + "-http";
            string manifestPath = Path.Combine(http, "GTGamePackage.xml"), zipPath = Path.Combine(http, "res.zip");
            string manifest = File.ReadAllText(manifestPath);
            byte[] zip = File.ReadAllBytes(zipPath);
            using (var stream = new MemoryStream())
            {
                // leaveOpen is true and the archive is disposed before stream.ToArray, because
                // disposal writes the zip's central directory. Without it the bytes would not form
                // a complete zip.
                using (var archive = new System.IO.Compression.ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Create, true))
                {
                    // Explicit folder entries, including "res/" itself, make the client handle
                    // directory entries while unpacking.
                    archive.CreateEntry("res/");
                    archive.CreateEntry("res/textures/");
                    using (var writer = new StreamWriter(archive.CreateEntry("res/textures/a.txt").Open())) writer.Write("a");
                }
                File.WriteAllBytes(zipPath, stream.ToArray());
            }
            string md5 = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(File.ReadAllBytes(zipPath))).ToLowerInvariant();
            // The (.*) keeps every attribute between version and md5. Version 1 becomes 2, md5 and
            // size are set to the new zip, and forceUpdate becomes true. If the pattern stops
            // matching, the manifest is left unchanged.
            File.WriteAllText(manifestPath, System.Text.RegularExpressions.Regex.Replace(manifest, "<zip version=\"1\"(.*) md5=\"\\w+\" size=\"\\d+\" forceUpdate=\"false\"",
                "<zip version=\"2\"$1 md5=\"" + md5 + "\" size=\"" + new FileInfo(zipPath).Length + "\" forceUpdate=\"true\""));
            try
            {
                GameObject updateManager = StartUpdateManager();
                Assert.True(TestSetup.RunUntil(() => updateManager == null, 20), GameSession.ServerText);
                Assert.True(File.Exists(Path.Combine(TestSetup.DataDir, "res", "textures", "a.txt")));
                Assert.Equal(2, ZalveFen.GTGamePackage.ReadXml(File.ReadAllBytes(Path.Combine(TestSetup.DataDir, "GTGamePackage.xml"))).zip.version);
            }
            finally
            {
                File.WriteAllText(manifestPath, manifest);
                // Both the served manifest and the original zip bytes are put back, so that later
                // steps serve version 1 again.
                File.WriteAllBytes(zipPath, zip);
            }
        }

        [Fact]
        public void Step9b_ResourcesLostWithTheirZipAreDownloadedAgainOnceTheServerHasTheZip()
        {
            string served = Path.Combine(TestSetup.DataDir + "-http", "res.zip"), res = Path.Combine(TestSetup.DataDir, "res");
            // Removes the resources unpacked by the earlier steps, and the local zip, so the
            // client must download the zip.
            Directory.Delete(res, true);
            File.Delete(Path.Combine(TestSetup.DataDir, "res.zip"));
            File.Move(served, served + ".away");
            // GameSession.Since(mark) returns only the log written after this point, so 404 lines
            // from earlier steps cannot match.
            int mark = GameSession.Mark;
            GameObject updateManager = StartUpdateManager();
            try
            {
                Assert.True(TestSetup.RunUntil(() => GameSession.Since(mark).Contains("GET /res.zip -> 404"), 20), GameSession.Since(mark));
            }
            finally
            {
                File.Move(served + ".away", served);
            }
            Assert.True(TestSetup.RunUntil(() => updateManager == null, 20), GameSession.Since(mark));
            Assert.True(Directory.Exists(res));
        }

        [Fact]
        public void Step9c_UpdateCheckAsksAgainAfterAFailedRequest()
        {
            string http = TestSetup.DataDir + "-http";
            string api = Path.Combine(http, "interface", "readApi.php"), manifest = Path.Combine(http, "GTGamePackage.xml");
            // With both files gone, the update check fails first at the API request and then, once
            // that is back, at the manifest. Each retry must reach the next request.
            File.Move(api, api + ".away");
            File.Move(manifest, manifest + ".away");
            int mark = GameSession.Mark;
            GameObject updateManager = StartUpdateManager();
            try
            {
                Assert.True(TestSetup.RunUntil(() => GameSession.Since(mark).Contains("channel=win32 -> 404"), 20), GameSession.Since(mark));
                File.Move(api + ".away", api);
                Assert.True(TestSetup.RunUntil(() => GameSession.Since(mark).Contains("GET /GTGamePackage.xml -> 404"), 20), GameSession.Since(mark));
                File.Move(manifest + ".away", manifest);
                Assert.True(TestSetup.RunUntil(() => updateManager == null, 20), GameSession.Since(mark));
            }
            finally
            {
                // Puts back any file that is still away when an assertion failed before it was
                // restored.
                foreach (string file in new[] { api, manifest })
                    if (File.Exists(file + ".away")) File.Move(file + ".away", file);
            }
        }

        // The update manager as the first scene has it, started again.
        static GameObject StartUpdateManager()
        {
            // The caller polls the returned object until it becomes null, which marks the end of
            // the update run.
            GameObject updateManager = new GameObject("GTUpdateManager");
            EngineLoop.MarkPlaceholder(updateManager);
            updateManager.transform.Find("ui/Camera/Panel/Anchor_bottom/Background/progress");
            updateManager.transform.Find("ui/Camera/Panel/Anchor_bottom/Background/tip");
            updateManager.AddComponent<GTUpdateManager>();
            return updateManager;
        }
    }
}
