/*
 * Creates and tracks one component for each module type. m_model_classes maps each Model_Type to
 * its component class. CreateModel adds that class to a new child of a root GameObject made on
 * first use and records it in m_models, which the lookups read. InitModel builds every mapped
 * module not yet alive, and OnPlayerLogin and OnPlayerLogout pass the call on to each module.
 * Unity's null check lets a destroyed module count as missing, so CreateModel builds a fresh one
 * for that type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 模块管理器: holds one instance of each system module (BaseModel), each on its own GameObject
/// under the "ModelManager" object, looked up by its Model_Type.
/// </summary>
public class ModelManager
{
    private static ModelManager m_instance = null;

    /// <summary>
    /// The model class of each module (Model_MoTa has none).
    /// </summary>
    private static readonly Dictionary<Model_Type, Type> m_model_classes = new Dictionary<Model_Type, Type>()
    {
        { Model_Type.Model_Shop, typeof(ShopModle) },
        { Model_Type.Model_Bag, typeof(bag_info_model) },
        { Model_Type.Model_pet_info, typeof(Pet_model) },
        { Model_Type.Model_Task, typeof(TaskModel) },
        { Model_Type.Model_Email, typeof(EmailModel) },
        { Model_Type.Model_JobChange, typeof(JobChangeModel) },
        { Model_Type.Model_Smithy, typeof(Smithy_Model) },
        { Model_Type.New_skill, typeof(Skill_Model) },
        { Model_Type.Model_Union, typeof(UnionsModel) },
        { Model_Type.Model_Arena, typeof(Arena_info_model) },
        { Model_Type.Model_Inherit, typeof(inheritModel) },
        { Model_Type.Model_Tower, typeof(Tower_Model) },
        { Model_Type.Model_Team, typeof(team_info_model) },
        { Model_Type.Model_FbTeam, typeof(TeamSystem_Model) },
        { Model_Type.Model_Friend, typeof(Friend_Model) },
        { Model_Type.Model_Achievement, typeof(Achievement_Model) },
        { Model_Type.Model_RoleBaseInfo, typeof(RoleBaseInfoModel) },
        { Model_Type.Model_NpcShop, typeof(NPCShop_Model) },
        { Model_Type.Model_Active, typeof(ActiveModel) },
        { Model_Type.Model_Action, typeof(AuctionModel) },
        { Model_Type.Model_VIP, typeof(VIPModel) },
        { Model_Type.Model_Title, typeof(Title_Model) },
        { Model_Type.Model_ViewProfile, typeof(ViewProfile_Model) },
        { Model_Type.Model_Rank, typeof(RankModel) },
        { Model_Type.Model_SystemSet, typeof(SystemSet_Model) },
        { Model_Type.Model_account, typeof(account_model) },
        { Model_Type.Model_plate, typeof(Plate_info_model) },
        { Model_Type.Model_Noticeboard, typeof(NoticeBoardModel) },
        { Model_Type.Model_Vip_Machine, typeof(VipMachine_Model) },
        { Model_Type.Model_Ruggedness, typeof(RuggednessModel) },
        { Model_Type.Model_GoodsUse, typeof(GoodsUse_infomodel) },
        { Model_Type.Model_Information_Source, typeof(Information_Source_Model) },
        { Model_Type.Model_Chat, typeof(ChatModel) },
        { Model_Type.Model_test, typeof(test_model) },
        { Model_Type.Model_Map, typeof(Map_Model) },
        { Model_Type.Model_LimitedActivity, typeof(LimitedActivity_Model) },
        { Model_Type.Model_Loading, typeof(Dungeon_Loading_Model) },
        { Model_Type.Model_Trade, typeof(TradeModel) },
        { Model_Type.Model_Guide, typeof(Guide_Model) },
        { Model_Type.Model_JueDou, typeof(Juedou_model) },
        { Model_Type.Model_Larful, typeof(Larful_model) },
        { Model_Type.Model_DynamicObject, typeof(DynamicObject_Model) },
        { Model_Type.Model_EquipExtras, typeof(EquipExtras_Model) },
        { Model_Type.Model_ChooseFB, typeof(ChooseFBModel) },
        { Model_Type.Model_FbCard, typeof(FbCardModel) },
        { Model_Type.Model_Kessen, typeof(Kessen_Model) },
        { Model_Type.Model_Login, typeof(LoginModel) },
        { Model_Type.Model_Recharge, typeof(RechargeModel) },
        { Model_Type.Model_LoginRole, typeof(LoginRoleModel) },
        { Model_Type.Model_NormalFb, typeof(NormalFb_info_model) },
        { Model_Type.Model_shortcuts, typeof(shortcuts_info_model) },
        { Model_Type.Model_RecordChat, typeof(RecordChat_Model) },
        { Model_Type.Model_BossFB, typeof(BOSS_FB_Model) },
        { Model_Type.Model_PK3V3, typeof(PK3V3_Model) },
        { Model_Type.Model_Elitefb, typeof(Elitefb_info_model) },
        { Model_Type.Model_Wishwell, typeof(Wishwell_Model) },
        { Model_Type.Model_YuChaBao, typeof(YuChaBaoModel) },
        { Model_Type.Model_Gemstone, typeof(GemstoneModel) },
        { Model_Type.Model_Activeness, typeof(ActivenessModel) },
        { Model_Type.Model_ShengHen, typeof(ShengHenModel) },
        { Model_Type.Model_GoldFB, typeof(GoldFBModel) },
        { Model_Type.Model_PlayerBuff, typeof(PlayerBuffModel) },
        { Model_Type.Model_Trigger, typeof(TriggerModel) },
    };

    /// <summary>
    /// Live modules by type. A value can be a destroyed component, which GetModelByName treats as
    /// absent.
    /// </summary>
    private Dictionary<Model_Type, BaseModel> m_models = new Dictionary<Model_Type, BaseModel>();

    /// <summary>
    /// Created by the first CreateModel and kept after ClearModels, so later modules go under the
    /// same root.
    /// </summary>
    private GameObject m_root = null;

    public static ModelManager GetModelManager()
    {
        if (m_instance == null)
        {
            m_instance = new ModelManager();
        }
        return m_instance;
    }

    /// <summary>
    /// Creates every module that does not exist yet. The models register their message handlers
    /// on the logic client themselves (in their constructor or Start), so the logic client is
    /// connected first (LoginModel, GM_CHOOSE_AREA_RETURN).
    /// </summary>
    public void InitModel()
    {
        // Creation order follows the dictionary's enumeration order, which C# does not specify, so
        // this loop fixes no order between modules.
        foreach (KeyValuePair<Model_Type, Type> pair in m_model_classes)
        {
            if (!CheckModelByName(pair.Key))
            {
                CreateModel(pair.Key);
            }
        }
    }

    /// <summary>
    /// Creates one module on its own GameObject (replacing nothing: an existing one is returned).
    /// </summary>
    public BaseModel CreateModel(Model_Type model_type)
    {
        BaseModel model = GetModelByName(model_type);
        Type model_class;
        // Returns the live module for the type, or null for an unmapped type, without creating
        // anything.
        if (model != null || !m_model_classes.TryGetValue(model_type, out model_class))
        {
            return model;
        }
        if (m_root == null)
        {
            m_root = new GameObject("ModelManager");
        }
        GameObject obj = new GameObject(model_class.Name);
        obj.transform.parent = m_root.transform;
        // Unity runs the component's Awake inside AddComponent when the new GameObject is active.
        // ModelID is set only afterwards, so it still holds its default during Awake.
        model = obj.AddComponent(model_class) as BaseModel;
        // The cast fails when the mapped class is not a BaseModel. The whole new GameObject is
        // then destroyed, so no empty child stays under the root.
        if (model == null)
        {
            Helper.LogError("ModelManager: can not create model " + model_class.Name);
            GameObject.Destroy(obj);
            return null;
        }
        model.ModelID = model_type;
        // Assigning through the indexer replaces an entry left by a destroyed module.
        m_models[model_type] = model;
        return model;
    }

    public BaseModel GetModelByName(Model_Type model_type)
    {
        BaseModel model;
        // The != null check uses Unity's overloaded comparison, so an entry whose component was
        // destroyed returns null.
        if (m_models.TryGetValue(model_type, out model) && model != null)
        {
            return model;
        }
        return null;
    }

    public bool CheckModelByName(Model_Type model_type)
    {
        return GetModelByName(model_type) != null;
    }

    public void OnPlayerLogin()
    {
        // Iterates a copy because a module's handler may create or remove modules. Changing
        // m_models while enumerating it would throw InvalidOperationException.
        foreach (BaseModel model in new List<BaseModel>(m_models.Values))
        {
            if (model != null)
            {
                model.OnPlayerLogin();
            }
        }
    }

    public void OnPlayerLogout()
    {
        foreach (BaseModel model in new List<BaseModel>(m_models.Values))
        {
            if (model != null)
            {
                model.OnPlayerLogout();
            }
        }
    }

    /// <summary>
    /// Removes the module at once; its GameObject is destroyed at the end of the frame.
    /// </summary>
    public void removeModelByName(Model_Type model_type)
    {
        BaseModel model;
        if (m_models.TryGetValue(model_type, out model))
        {
            // A CreateModel for the same type right after this call builds a new module while the
            // old GameObject still exists.
            m_models.Remove(model_type);
            if (model != null)
            {
                GameObject.Destroy(model.gameObject);
            }
        }
    }

    public void ClearModels()
    {
        // Keys are copied because removeModelByName deletes from m_models during the loop.
        foreach (Model_Type model_type in new List<Model_Type>(m_models.Keys))
        {
            removeModelByName(model_type);
        }
    }
}
