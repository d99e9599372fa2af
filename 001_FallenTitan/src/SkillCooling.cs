/*
 * Sends a skill-use request to the server after running the matching command on the local player.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;

class SkillCooling
{
    //constructors
    public SkillCooling()
    {
        registerServerMessage();
    }
    void registerServerMessage()
    {
    }
    void useSkillReturn(FTGameClient client, GTNetPacket packet)
    {
    }
    public void update()
    {
    }
    /// <summary>
    /// If exeCommand reports false through its out flag, nothing is sent. Otherwise the message
    /// carries the skill id, the current battle's id (or 0 outside a battle), the server time and
    /// the player's battle id.
    /// </summary>
    public bool useSkill(int skillId, CharacterCommand command)
    {
        bool dontCare;
        FTPlayerLocal.Instance().exeCommand(command, out dontCare);
        if( !dontCare )
            return false;
        GM_UseSkill data = new GM_UseSkill();
        data.skillid = skillId;
        if (BattleBase.singleton() != null)
            data.fbid = (uint)BattleBase.singleton().fbId;
        else
            data.fbid = 0;
        data.timet = FallenTitan.FTServerTimer.Instance().nowServer;
        data.roleid = FallenTitan.FTPlayerLocal.Instance().battleId;
        FTClientManager.GetManager().SendProtoBuf<GM_UseSkill>(GameMessage.GM_BATTLE_USE_SKILL, data);
        return true;
    }
}
