using System.Collections;
using UnityEngine;
using ZalveFen;
using PBMessage;

namespace FallenTitan
{
    /// <summary>
    /// 登录场景: the start screen with the login window over it. The start splash (LoadingStart)
    /// calls LoginRequestPackUrl when its fade ends; that connects the login server and opens the
    /// windows. The scene is the view of LoginModel: it receives the model's updateView calls.
    /// </summary>
    public class FTSceneNewLogin : GTScene
    {
        /// <summary>
        /// updateView names of LoginModel that this scene receives.
        /// </summary>
        private static readonly string[] m_view_methods =
        {
            "ReceiveVerifyVersionResult",
            "ReceiveAccountExistResult",
            "ReceiveAccountResult",
            "ReceiveAccountCreateResult",
            "ReceiveChooseAreaResult",
            "ReceiveServerListResult",
            "ReceiveAreaRoleInfo",
        };

        public static readonly string m_server_name_path = "Camera/PanelStart/AnchorBottomRight/Background/Select_Server/Label";

        private LoginNormal m_login = null;

        private GTWindowManager.WindowHolder m_start_win = null;

        private SD_AreaList m_area_list = null;

        protected override void OnStart()
        {
            base.OnStart();

            m_login = new LoginNormal();
            GameApplicationInformation.getInstance().Login = m_login;

            // The backdrop loads on its own; the scene counts as loaded at once, which lets the
            // start splash fade and then call LoginRequestPackUrl.
            StartCoroutine(m_login.OpenScene(new GTResourceManager.GameObjectHolder(), transform));
            IsLoaded = true;
        }

        /// <summary>
        /// Connects the login client to the login server, makes a fresh LoginModel on it (its
        /// handlers go on the client that now exists), then opens the start screen and the login
        /// window.
        /// </summary>
        public void LoginRequestPackUrl()
        {
            LoginServerListen listener = new LoginServerListen();
            listener.m_connected = OnConnectLoginServer;
            listener.m_disconnect = OnDisconnectLoginServer;
            Helper.Log("connect login server " + FTClientManager.LoginServerHost + ":" + FTClientManager.LoginServerPort);
            FTClientManager.GetManager().Connect(FTClientManager.ClientId.Login, FTClientManager.LoginServerHost, FTClientManager.LoginServerPort, listener);

            ModelManager.GetModelManager().removeModelByName(Model_Type.Model_Login);
            BaseModel login_model = ModelManager.GetModelManager().CreateModel(Model_Type.Model_Login);
            if (login_model != null)
            {
                foreach (string method in m_view_methods)
                {
                    login_model.RegisterViewObject(method, gameObject);
                }
            }

            StartCoroutine(OpenWindows());
        }

        private IEnumerator OpenWindows()
        {
            if (m_start_win == null || m_start_win.win == null)
            {
                m_start_win = new GTWindowManager.WindowHolder();
                yield return StartCoroutine(m_login.OpenStartWindow(m_start_win, this));
            }
            // Another platform's sign-in may take the place of the login window.
            GameApplicationInformation.getInstance().openLoginWindow();
        }

        private void OnConnectLoginServer(FTClientManager.ClientId client_id)
        {
            Helper.Log("login server connected");
        }

        private void OnDisconnectLoginServer(FTClientManager.ClientId client_id)
        {
            Helper.LogWarning("login server disconnected");
        }

        /// <summary>
        /// The server select button on the start screen: takes the next server of the list.
        /// </summary>
        public void GTUIImageButtonOnClick(GameObject obj)
        {
            LoginModel model = GetLoginModel();
            if (model == null || m_area_list == null || m_area_list.m_Area.Count == 0)
            {
                return;
            }
            int index = m_area_list.m_Area.IndexOf(model.m_current_area);
            SelectArea(model, m_area_list.m_Area[(index + 1) % m_area_list.m_Area.Count]);
        }

        private LoginModel GetLoginModel()
        {
            return ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
        }

        private void SelectArea(LoginModel model, SD_Area area)
        {
            model.m_current_area = area;
            if (area == null)
            {
                return;
            }
            Helper.Log("server " + area.m_id + " " + area.m_AreaName);
            if (m_start_win != null && m_start_win.win != null)
            {
                Helper.ChangeLabeText(m_start_win.win.transform, m_server_name_path, area.m_AreaName);
            }
        }

        void ReceiveVerifyVersionResult(CVerifyVersionReturn result)
        {
            Helper.Log("server version " + result.serverversion + " result " + result.m_result);
        }

        void ReceiveAccountExistResult(CAccountExistRequestReturn result)
        {
            if (result.m_result == 1)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("account exist"));
            }
        }

        /// <summary>
        /// A verified account closes the login window and gives the start button back.
        /// </summary>
        void ReceiveAccountResult(CAccountReturn result)
        {
            if (result.m_result == 0)
            {
                m_login.CloseLoginWindow();
                m_login.setBtnStartVisiable(true);
            }
        }

        void ReceiveAccountCreateResult(CAccountCreateReturn result)
        {
            if (result.m_result == 0)
            {
                m_login.ChangeWindowByType(LoginWindowType.LoginType);
            }
        }

        /// <summary>
        /// The server list: the last server this account used, else the first one, is taken.
        /// </summary>
        void ReceiveServerListResult(SD_AreaList area_list)
        {
            m_area_list = area_list;
            LoginModel model = GetLoginModel();
            if (model == null || area_list.m_Area.Count == 0)
            {
                return;
            }
            SD_Area area = null;
            if (model.m_account_return != null)
            {
                area = model.FindArea(model.m_account_return.m_last_login_serverID);
            }
            SelectArea(model, area ?? area_list.m_Area[0]);
        }

        void ReceiveChooseAreaResult(GM_ChooseAreaReturn result)
        {
            Helper.Log("choose area result " + result.m_Result);
        }

        void ReceiveAreaRoleInfo(SM_DBAreaAccount info)
        {
            string text = Localization.Localize("server roles") + " " + info.serverId + ": " + info.m_roleCount;
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
        }
    }
}
