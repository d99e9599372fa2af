using UnityEngine;
using PBMessage;

/// <summary>
/// Buffs of the local player for the buff bar: characters report every buff they gain or lose,
/// this model keeps the local player's in PlayerBuffManage and tells the bar (Buffs_Listen) by
/// name through updateView.
/// </summary>
public class PlayerBuffModel : BaseModel
{
    public PlayerBuffModel() : base(Model_Type.Model_PlayerBuff)
    {
    }

    public override void OnPlayerLogout()
    {
        PlayerBuffManage.GetInterface().ClearPlayerBuff();
    }

    /// <summary>
    /// True when the buff message is about the local player.
    /// </summary>
    private bool IsLocalPlayer(GM_Buff pack)
    {
        FTPlayerLocal local = FTPlayerLocal.Instance();
        if (pack == null || local == null)
        {
            return false;
        }
        return pack.roleID == (uint)local.id;
    }

    public void notifyAddBuff(GM_Buff pack)
    {
        if (!IsLocalPlayer(pack))
        {
            return;
        }
        bool isNew;
        PlayerBuff buff = PlayerBuffManage.GetInterface().AddPlayerBuff(pack.buffId, (int)pack.existTime, out isNew);
        if (buff == null)
        {
            return;
        }
        if (isNew)
        {
            updateView("notifyAddBuff", null);
        }
        else
        {
            updateView("notifyUpdateBuff", buff.m_buffId);
        }
    }

    /// <summary>
    /// The bar removes the buff's button first (it finds it through the buff), then the buff
    /// leaves the list even when no bar is open.
    /// </summary>
    public void notifyRemoveBuff(GM_Buff pack)
    {
        if (!IsLocalPlayer(pack))
        {
            return;
        }
        if (PlayerBuffManage.GetInterface().GetPlayerBuff(pack.buffId) == null)
        {
            return;
        }
        updateView("notifyRemoveBuff", pack.buffId);
        PlayerBuffManage.GetInterface().RemovePlayerBuff(pack.buffId);
    }

    /// <summary>
    /// Asked by the buff bar when it opens: it gets the buffs known so far.
    /// </summary>
    void requestPlayerBuff()
    {
        updateView("returnPlayerBuffs", null);
    }
}
