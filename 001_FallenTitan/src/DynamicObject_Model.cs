/*
 * Fetches item type data from the logic server and passes it to the view. Start registers
 * OnRecvMessage for the single return command on the Logic client, and OnDestroy unregisters it.
 * RequestObjectInfo sends a type id; each reply is deserialized, converted by GetObj into a
 * Type_Object and sent to the view as "ShowTypeObject". With no Logic client, requests are skipped
 * and no handler is registered.
 */
using System;
using FallenTitan;
using PBMessage;
using ZalveFen;

public class DynamicObject_Model : BaseModel
{
    FTGameClient m_Client;

    public DynamicObject_Model()
        : base(Model_Type.Model_DynamicObject)
    {

    }
    static int[] COMMANDS = { (int)GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_RETURN };

    // Use this for initialization
    new void Start()
    {
        base.Start();

        ModelID = Model_Type.Model_DynamicObject;

        InitNetWorkCommand();

    }

    void InitNetWorkCommand()
    {
        this.m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    void OnDestroy()
    {
        if (m_Client != null)
        {
            // A fresh delegate over the same instance and method compares equal, so it matches the
            // one registered in InitNetWorkCommand.
            m_Client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    void RequestObjectInfo(int typeId)
    {
        if (null != m_Client)
        {
            GM_DynamicObjectTypeId d = new GM_DynamicObjectTypeId();
            d.type_id = typeId;

            m_Client.SendProtoBuf<GM_DynamicObjectTypeId>((int)GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_REQUEST, d);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;

        switch (cmd)
        {
            case GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_RETURN:
                GM_DynamicObject pdata = FTGameClient.DeserializeProtoBuf<GM_DynamicObject>(packet);

                Type_Object to = GetObj(pdata);

                if (to != null)
                {
                    this.updateView("ShowTypeObject", to);
                }
                break;
        }
    }

    /// <summary>
    /// Copies the message field by field. Null input yields null, the type id is cast to UInt32 and
    /// the valid time becomes a string.
    /// </summary>
    public static Type_Object GetObj(GM_DynamicObject pdata)
    {
        if (pdata == null)
            return null;
        Type_Object data = new Type_Object();

        data.m_id = (UInt32)pdata.m_TypeID;
        data.m_name = pdata.m_Name;
        data.m_usedlevel = pdata.m_UsedLevel;
        data.m_actobject = pdata.m_ActObject;
        data.m_kind = pdata.m_Kind;
        data.m_subkind = pdata.m_SubKind;
        data.m_color = pdata.m_Color;
        data.m_weight = pdata.m_Weight;
        data.m_stacklimit = pdata.m_StackLimit;
        data.m_baglimit = pdata.m_BagLimit;
        data.m_picktype = pdata.m_PickType;
        data.m_gettype = pdata.m_GetType;
        data.m_buygold = pdata.m_BuyGold;
        data.m_objecticon = pdata.m_Icon;
        data.m_sellgold = pdata.m_SellGold;
        data.m_validtime = pdata.m_ValidTime.ToString();
        data.m_candecompose = pdata.m_CanDecompose;
        data.m_describe = pdata.m_Describe;

        return data;

    }


}
