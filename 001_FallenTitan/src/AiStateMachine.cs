/*
 * Turns an AI's XML list of actions into registered states and refuses a state change while the
 * target state's cd has not run out.
 */
using System;
using FallenTitan;
using System.Xml;
using UnityEngine;

/// <summary>
///  Ai状态机
/// </summary>
class AiStateMachine : StateMachine
{
    public AiStateMachine()
    {
    }

    //<action type="Track" cd="1" />
    public void init(XmlElement data, Character owner)
    {
        foreach (XmlNode node in data)
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
            {
                continue;
            }

            // Enum.Parse throws on a type name that is not an AiStateType; when a type appears
            // twice, the first element wins.
            AiStateType aType = (AiStateType)Enum.Parse(typeof(AiStateType), ele.GetAttribute("type"));
            if (getState((int)aType) != null)
            {
                continue;
            }

            AiStateBase ai = AiStateFactory.createAiState(aType);
            if (ai == null)
            {
                continue;
            }

            ai.init(owner, ele);

            // 注册到状态机
            registerState(ai);
        }

        // 先不行动
        AiStateBase aiInit = AiStateFactory.createAiState(AiStateType.AST_NoAction);

        aiInit.init(owner, null);
        
        registerState(aiInit);
    }

    public override bool gotoState(int type)
    {
        // 检查cd时间
        AiStateBase state = getState(type) as AiStateBase;

        if (state != null && state.cd != 0)
        {
            // Example: with cd 1, a last begin at 10.0 and the time now 10.4, 0.4 is less than 1,
            // so the change is refused. A state that has never begun has lastBeginTime 0, so it is
            // refused until Time.time reaches its cd.
            float time = Time.time - state.lastBeginTime;
            if (time < state.cd)
            {
                return false;
            }
        }
        return base.gotoState(type);
    }
}
