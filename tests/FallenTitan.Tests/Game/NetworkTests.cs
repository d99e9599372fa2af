using System.IO;
using GameServer;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The login model's requests go through FTClientManager/FTGameClient to the stand-in server,
    // and the replies come back to the model's handlers and on to its views.
    public class NetworkTests
    {
        public class AccountView : MonoBehaviour
        {
            public CAccountReturn account;

            void ReceiveAccountResult(object data)
            {
                account = (CAccountReturn)data;
            }
        }

        const string Rules =
            "on GM_ACCOUNT_VERIFY GM_AccountRequest reply GM_ACCOUNT_VERIFY_RETURN GM_AccountReturn {\"m_Result\":0,\"m_AccountID\":1001,\"m_RandStr\":\"r\"}\n" +
            "on GM_STATELIST_REQUEST reply GM_STATELIST_RETURN SD_AreaList {\"m_Count\":1,\"m_Area\":[{\"m_id\":1,\"m_AreaName\":\"Loopback\"}]}\n";

        [Fact]
        public void AccountRequestReachesServerAndItsReplyReachesTheModelAndView()
        {
            StringWriter log = new StringWriter();
            StandInServer server = new StandInServer { Log = log };
            server.Start(Rules, 0);
            FTClientManager manager = FTClientManager.GetManager();
            try
            {
                Assert.True(manager.Connect(FTClientManager.ClientId.Login, "127.0.0.1", server.LoginPort, new LoginServerListen()));
                // The login model alone: the game's other models, made here and destroyed after, would leave their event
                // handlers registered for the game that the later tests play.
                LoginModel model = ModelManager.GetModelManager().CreateModel(Model_Type.Model_Login) as LoginModel;
                AccountView view = new GameObject("view").AddComponent<AccountView>();
                model.RegisterViewObject("ReceiveAccountResult", view.gameObject);

                model.notifyfunction("SendAccountVerifyMsg", new CAccountPassword { m_account = "tester", m_password = "secret" });

                Assert.True(TestSetup.RunUntil(() => log.ToString().Contains("GM_STATELIST_REQUEST")), log.ToString());
                string seen = log.ToString();
                Assert.Contains("GM_ACCOUNT_VERIFY", seen);
                Assert.Contains("tester", seen);
                Assert.NotNull(view.account);
                Assert.Equal(1001, view.account.m_account_id);
                Assert.Equal(1001, FTPlayerLocal.accountId);
            }
            finally
            {
                ModelManager.GetModelManager().ClearModels();
                PlayerPrefs.DeleteKey(LoginNormal.m_login_account_key);
                PlayerPrefs.DeleteKey(LoginNormal.m_login_password_key);
                PlayerPrefs.DeleteKey(LoginNormal.m_login_account_id);
                manager.Disconnect(FTClientManager.ClientId.Login);
                server.Stop();
            }
        }

        [Fact]
        public void NoServerThereTellsTheListenerItIsDisconnected()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            bool disconnected = false;
            LoginServerListen listener = new LoginServerListen();
            listener.m_disconnect = id => disconnected = true;
            FTClientManager manager = FTClientManager.GetManager();
            try
            {
                manager.Connect(FTClientManager.ClientId.Login, "127.0.0.1", closedPort, listener);
                Assert.True(TestSetup.RunUntil(() => disconnected));
                Assert.False(manager.GetClient(FTClientManager.ClientId.Login) != null && manager.GetClient(FTClientManager.ClientId.Login).IsConnected());
            }
            finally
            {
                manager.Disconnect(FTClientManager.ClientId.Login);
            }
        }
    }
}
