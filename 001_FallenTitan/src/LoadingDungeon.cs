/*
 * Dungeon loading screen that adds one portrait per team member on top of the base progress bar
 * and tips. The constructor hooks two callbacks on the loading model. OpenWindow finds the item
 * template and asks the model for team info; the reply arrives in ReceiveTeamInfo, which clones
 * the template once per player. A later role-ready notice finds that player's clone by roleID and
 * switches its icon to the Unlit/Transparent Colored shader.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class LoadingDungeon : LoadingBase
{
    private Dungeon_Loading_Model m_loading_model = null;
    /// <summary>
    /// Template item. Clones are added beside it under its parent and are looked up there by name.
    /// </summary>
    private Transform m_clone_item;
    private string m_item_path = "Camera/Anchor_down/panel_info/Items/item";
    /// <summary>
    /// Gap added to the icon's x scale between neighbouring portraits.
    /// </summary>
    private readonly float RowInterval = 80;

    public LoadingDungeon()
    {
        m_type = LoadingFactory.LoadingType.DungeonType;
        Init();

        m_loading_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Loading) as Dungeon_Loading_Model;
        if (m_loading_model != null)
        {
            // These are assignments, not additions, so they replace whatever callbacks an earlier
            // instance set on the model.
            m_loading_model.m_SendTeamInfo = ReceiveTeamInfo;
            m_loading_model.m_send_role_ready = ReceiveRoleReady;
        }
    }

    // 初始化的数据
    public override void Init()
    {
        base.Init();
        m_ui_path = "ui/scene_dungeon_loading/ui1";
        m_loading_sprite_path = "Camera/Anchor_down/panel_info/progress_bar/progress";
        m_tip_label_path = "Camera/Anchor_down/panel_info/tip";
    }

    /// <summary>
    /// 重载 修改某些在window上进行的操作
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public override GTWindow OpenWindow(GTScene scene)
    {
        m_win = base.OpenWindow(scene);
        if (m_win == null)
        {
            return null;
        }

        // Set before the request below, because ReceiveTeamInfo returns early while it is null.
        m_clone_item = m_win.transform.Find(m_item_path);
        if (m_loading_model != null)
        {
            m_loading_model.notifyfunction("GetMyTeamInfo", null);
        }
        return m_win;
    }

    /// <summary>
    /// 收到数据 显示所有的队伍信息
    /// </summary>
    /// <param name="team_info"></param>
    private void ReceiveTeamInfo(PBMessage.GM_TeamInfo team_info)
    {
        if (m_clone_item == null || m_win == null)
        {
            return;
        }

        Transform icon = m_clone_item.transform.Find("icon");
        if (icon == null)
        {
            return;
        }

        Vector3 scale = icon.localScale;
        int all_play_num = team_info == null ? 1 : team_info.players.Count;
        int index = 0;
        // Centres n portraits on 0 with a spacing of scale.x + 80. Example: with scale.x 100 and 3
        // players, width is 360, begin is -180 and interval is 180, giving x = -180, 0, 180. A
        // single player gives a width and interval of 0.
        float width = (scale.x + RowInterval) * (all_play_num - 1);
        float begin_pos = -width * 0.5f;
        index = (all_play_num - 1);
        float interval = index == 0 ? 0 : width / index;

        // 将自己加进去
        GameObject pre_player = FTFunctionClass.AddObj(m_clone_item.transform.parent.gameObject,
                m_clone_item.gameObject,
                new Vector3(begin_pos, 0, 0),
                "item0");

        // The local player takes the leftmost slot, is named item0, and gets the shader at once.
        if (pre_player != null)
        {

            ChangeShader(pre_player.transform, "icon", "Unlit/Transparent Colored");
            FTFunctionClass.ChangeLabeText(pre_player.transform, "name", FTPlayerLocal.roleInfo.m_Name);
            // int + int + string adds numerically first, so profession 2 gives "12.png".
            FTFunctionClass.ChangeTexture(pre_player.transform, "icon", FTPlayerLocal.roleInfo.m_profession + 10 +".png");

            pre_player.SetActive(true);
        }

        if (team_info == null || team_info.players == null)
        {
            return;
        }

        int have_add = 0;
        for (int i = 0; i < team_info.players.Count; i++)
        {
            PBMessage.GM_TeamPlayerInfo player = team_info.players[i];
            // The local role was already placed, so it is skipped by name. have_add counts only
            // the others, so they fill slots 1, 2, and so on in list order.
            if (player == null || (player.name == FTPlayerLocal.roleInfo.m_Name))
            {
                continue;
            }

            have_add++;

            float player_x = begin_pos + have_add * interval;

            // Named "item" plus roleID so that ReceiveRoleReady can find this clone.
            pre_player = FTFunctionClass.AddObj(m_clone_item.transform.parent.gameObject,
                     m_clone_item.gameObject,
                     new Vector3(player_x, 0f, 0f),
                     "item" + player.roleID);

            if (pre_player != null)
            {
                FTFunctionClass.ChangeLabeText(pre_player.transform, "name", player.name);
                FTFunctionClass.ChangeTexture(pre_player.transform, "icon", player.professionid + 10 + ".png");

                pre_player.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 收到通知改变uitexture的shader
    /// </summary>
    /// <param name="role_ready"></param>
    private void ReceiveRoleReady(PBMessage.GM_NotifyRoleReady role_ready)
    {
        if (role_ready == null || m_clone_item == null)
        {
            return;
        }

        // FindChild gives null when no clone has that roleID, and ChangeShader then does nothing.
        Transform root = m_clone_item.parent.FindChild("item" + role_ready.roleID.ToString());
        ChangeShader(root, "icon", "Unlit/Transparent Colored");
    }

    /// <summary>
    /// Assigns the shader found under the fixed name Unlit/Transparent Colored to the UITexture on
    /// root, if root has one.
    /// </summary>
    private void ChangeShader(Transform root, string shader_name)
    {
        if (root == null)
        {
            return;
        }

        UITexture texture = root.GetComponent<UITexture>();
        if (texture != null)
        {
            texture.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    /// <summary>
    /// 切换uitexture的shader
    /// </summary>
    /// <param name="root"></param>
    /// <param name="path"></param>
    /// <param name="shader_name"></param>
    private void ChangeShader(Transform root, string path, string shader_name)
    {
        if (root == null)
        {
            return;
        }

        // Resolves path under root first; a missing child is ignored.
        Transform child = root.Find(path);
        if (child == null)
        {
            return;
        }

        ChangeShader(child, shader_name);
    }
}
