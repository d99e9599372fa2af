/*
 * A hit judge that, on each query, tests every character the character manager lists against a
 * SkillScope and collects those inside. setupScope creates the scope from a class name. The copy
 * constructor creates a new scope of the source's runtime type and clones its settings onto a new
 * attach object.
 */
using FallenTitan;
using System.Collections.Generic;
using UnityEngine;

class ScopeJudge:HitJudge
{
    //伤害作用的范围
    private SkillScope m_Scope = null;

    public ScopeJudge(HitJudge.HitDelegate hitDelegate)
        :base(hitDelegate)
    {

    }

    public ScopeJudge(HitJudge.HitDelegate hitDelegate, GameObject attachObj, ScopeJudge source)
        : base(hitDelegate, source)
    {
        m_Scope = Helper.createObjectByString(source.m_Scope.GetType().ToString()) as SkillScope;
        m_Scope.clone(attachObj, source.m_Scope);
    }

    //通过类名设置伤害作用域
    public bool setupScope( string scopeName, ScopeParam scopeParam  , GameObject attachObj )
    {
        m_Scope = Helper.createObjectByString(scopeName) as SkillScope;
        // An unknown name, or a class that is not a SkillScope, gives null, and false is returned.
        if (m_Scope == null)
        {
            return false;
        }         
        m_Scope.loadParam(scopeParam , attachObj );
        return true;
    }

    protected override void getHitRole(List<Character> chs)
    {
        if ( !m_IsActive )
        {
            return;
        }
        FTCharacterManager.GetManager().foreachCharacter( scopeJudge , chs );
    }

    public override void stop()
    {
        base.stop();
    }

    /// <summary>
    /// This is the foreachCharacter callback; userData is the list that getHitRole passed in.
    /// </summary>
    private void scopeJudge(Character ch, object userData)
    {
        if (m_Scope.isInScope(ch))
        {
            List<Character> chs = userData as List<Character>;
            chs.Add(ch);
        }
    }
}
