/*
 * AI states that make the owner attack its current AI target. AiAttack faces the target, issues
 * one attack command, and moves to the next AI state when that motion's end event fires or when
 * the command yields no motion. AiComboAttack issues an attack command on every update until the
 * owner is back to idle, and re-aims at the target when each attack motion starts. Event handlers
 * added in begin are removed in end with the same arguments.
 */
using FallenTitan;
using UnityEngine;

class AiAttack : AiStateBase
{
    public AiAttack(AiStateType type)
        : base(type)
    { }

    public override void begin()
    {
        base.begin();
        var dir = (m_Owner.ai.target.pos - m_Owner.pos);
        m_Owner.setDirection(dir);
		m_Motion = m_Owner.exeCommand(CharacterCommand.CC_Attack);
        if (RoleMotionType.RMT_None == m_Motion)
        {
            m_Owner.ai.gotoNextState();
        }
        // The -1 time argument is passed the same way to removeAnimEvent in end, so the same
        // registration is removed.
        m_Owner.getAnim().addAnimEvent(m_Motion, -1, onAttackMotionEnd);
    }

    void onAttackMotionEnd(RoleMotionType motion, float time)
    {
        m_Owner.ai.gotoNextState();
    }

    public override void end()
    {
		m_Owner.getAnim().removeAnimEvent(m_Motion, -1, onAttackMotionEnd);
        base.end();
    }

    RoleMotionType m_Motion;
}

class AiComboAttack : AiStateBase 
{
    public AiComboAttack(AiStateType type) : base(type) { }

    public override void begin()
    {
        base.begin();
        m_Owner.exeCommand(CharacterCommand.CC_Attack);

        // Registers on every motion from RMT_Attack1 up to but excluding RMT_AttackEnd by
        // incrementing the enum value.
        for (var motion = RoleMotionType.RMT_Attack1; motion != RoleMotionType.RMT_AttackEnd; ++motion)
        {
            m_Owner.getAnim().addAnimEvent(motion, 0, onAttackMotionStart);
        }
    }

    public override void update()
    {
        base.update();
        // Idle means the combo chain has finished, so the state hands over instead of starting
        // another attack.
        if (RoleMotionType.RMT_Idle == m_Owner.currentMotion())
        {
            m_Owner.ai.gotoNextState();
            return;
        }
        m_Owner.exeCommand(CharacterCommand.CC_Attack);
    }

    void onAttackMotionStart(RoleMotionType motion, float time)
    {
        // The event can fire after the AI or its target is gone, so both are checked before
        // aiming.
        if (null == m_Owner.ai)
            return;
        if (null == m_Owner.ai.target)
            return;
        var dir = (m_Owner.ai.target.pos - m_Owner.pos);
        m_Owner.dir = dir;
    }

    public override void end()
    {
        for (var motion = RoleMotionType.RMT_Attack1; motion != RoleMotionType.RMT_AttackEnd; ++motion)
        {
            m_Owner.getAnim().removeAnimEvent(motion, 0, onAttackMotionStart);
        }
        base.end();
    }
}
