/*
 * Runs one skill as an AI state. refreshAttribute picks the class name of the facing calculator
 * and, for players, looks up the skill id in the local type_skill table. begin issues the skill
 * command and turns the owner. It also hooks the end of the resulting motion and, when this client
 * controls the owner, sends the use-skill message to the server. While the motion plays, update
 * keeps turning toward the target and moving. The motion-end callback, or any step that fails in
 * begin, moves the AI to its next state, and end removes the callback.
 */
using FallenTitan;
using UnityEngine;
using System.Xml;
using PBMessage;

/// <summary>
///  释放技能状态
/// </summary>
class AiSkill : AiStateBase
{
    /// <summary>
    ///  使用攻击类型
    /// </summary>
    int m_SkillId = 0;
    /// <summary>
    /// The motion the current motion predicts for this command; the end-of-motion callback is added
    /// and removed under this key.
    /// </summary>
    RoleMotionType m_CommandMotion = RoleMotionType.RMT_None;
    private AiSkillDirCalculater m_DirCalculater = null;

    string m_DirClassName = "AiSkillToTarget";

    public AiSkill(AiStateType type) : base(type)
    {

    }

    public override void refreshAttribute(XmlElement tempData)
    {
        base.refreshAttribute(tempData);

        //的方向
        m_DirClassName = "AiSkillToTarget";

        if (tempData != null)
        {
            if (tempData.HasAttribute("dir"))
            {
                m_DirClassName = tempData.GetAttribute("dir");
            }
            else
            {
                if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute("dir"))
                {
                    m_DirClassName = m_DefualtAttri.GetAttribute("dir");
                }
            }
        }
        else
        {
            if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute("dir"))
            {
                m_DirClassName = m_DefualtAttri.GetAttribute("dir");
            }
        }

        if (m_Owner.type == CharacterType.CT_Player)
        {
            Player player = m_Owner as Player;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The state's int type is cast to a CharacterCommand, so a skill state's type value
            // must equal its command value for both this query and the command in begin to match.
            sb.AppendFormat("select id from type_skill where skillaction='{0}' and profession={1}", ((CharacterCommand)getType()).ToString(), ((int)player.profession));

            localItem li = null;
            m_SkillId = Helper.readLocalTableToInt(sb.ToString(), ref li, "id");
        }
    }

    public override void begin()
    {
        // A player who lacks the skill goes straight to the next state; monsters, and players
        // whose skill id is 0, go ahead.
        if (m_SkillId != 0)
        {
            if (m_Owner.type == CharacterType.CT_Player)
            {
                if (m_Owner.hasSkill(m_SkillId) != true)
                {

                    m_Owner.ai.gotoNextState();
                    // This early return, like the one below, skips base.begin, so lastBeginTime is
                    // not updated and the state's cd does not restart.
                    return;
                }
            }
        }



        {
            // 改变动作状态
            CharacterCommand command = (CharacterCommand)getType();

            bool HunLuanTeam;

            RoleMotion currm = m_Owner.getAnim().currentMotion();

            // The expected next motion is read before exeCommand runs; if either the prediction or
            // the executed motion is RMT_None, the skill did not start.
            m_CommandMotion = currm.commandToNextMotion(command, out HunLuanTeam);
            RoleMotionType exeMotion = m_Owner.exeCommand(command);

            if (m_CommandMotion == RoleMotionType.RMT_None || exeMotion == RoleMotionType.RMT_None)
            {
                m_Owner.ai.gotoNextState();
                return;
            }

            //创建AI 转向计算
            m_DirCalculater = Helper.createObjectByString(m_DirClassName) as AiSkillDirCalculater;

            if (m_DirCalculater != null)
            {
                m_DirCalculater.init(m_Owner);

                // Only the target calculators read the target; the nearest-character ones work without it.
                if (m_Owner.ai.target != null || !(m_DirCalculater is AiSkillToTarget || m_DirCalculater is AiSkillBackTarget))
                {
                    Vector3 vec = m_DirCalculater.getDir(m_Owner.ai.target);

                    if (vec != Vector3.zero)
                    {
                        m_Owner.dir = vec;
                    }
                }
            }

            //注册状态结束事件
            bool reg = m_Owner.getAnim().addAnimEvent(m_CommandMotion, -1, onMotionEnd);


            if (m_Owner.controling)
            {
                if (m_SkillId != 0)
                {
                    if (BattleBase.singleton() != null)
                    {
                        GM_UseSkill us = new GM_UseSkill();
                        us.skillid = m_SkillId;
                        us.fbid = (uint)BattleBase.singleton().fbId;
                        us.timet = FallenTitan.FTServerTimer.Instance().nowServer;
                        us.roleid = m_Owner.battleId;
                        FTClientManager.GetManager().SendProtoBuf<GM_UseSkill>(GameMessage.GM_BATTLE_USE_SKILL, us);
                    }
                }
            }
        }

        base.begin();
    }

    public override void update()
    {
        base.update();

        if (m_Owner.ai.target == null)
        {
            return;
        }

        // 检查方向
        RoleMotion currmotion = m_Owner.getAnim().currentMotion();
        if (currmotion.turnAbel() && m_DirCalculater != null)
        {
            Vector3 vec = m_DirCalculater.getDir(m_Owner.ai.target);

            if (vec != Vector3.zero)
            {
                m_Owner.setDirection(vec);
            }
        }

        // 检查移动
        if (currmotion.moveType == RoleMotion.MoveType.MT_MoveAlways || currmotion.moveType == RoleMotion.MoveType.MT_MoveByCommand)
        {
            // Moves only while the centres are more than 0.5 apart, and only during motions whose
            // move type allows movement.
            if ((m_Owner.pos - m_Owner.ai.target.pos).magnitude > 0.5f)
            {
                m_Owner.move();
            }
        }
    }

    public void onMotionEnd(RoleMotionType motion, float time)
    {
        m_Owner.ai.gotoNextState();
    }

    public override void end()
    {
        m_Owner.getAnim().removeAnimEvent(m_CommandMotion, -1, onMotionEnd);

        base.end();
    }

    private enum UseDir
    {
        UD_ToTarget,
        UD_BackTarget,
        UD_ToNearly,
        UD_BackNearly,
        UD_ToNearlyTeamate
    }
}
