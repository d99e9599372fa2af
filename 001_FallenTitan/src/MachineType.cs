/*
 * Base for trap machine behaviours, and their factory: create builds the subclass for a fog or
 * teemo type, then calls loadParam with the parameter list, and any other type yields null.
 * Because loadParam runs after the constructor, subclass constructors cannot use the parameters.
 */
using UnityEngine;
using System.Collections.Generic;

class MachineType
{
    protected TrapMachineType m_Type;
    protected TrapMachine m_Owner;
    protected MachineType(TrapMachineType type, TrapMachine owner)
    {
        m_Type = type;
        m_Owner = owner;
    }

    public virtual void destroy() { }
    public virtual void update() { }
    public virtual void controlChange(bool b)
    {
        // By default the owner's AI follows control changes.
        if (m_Owner.ai != null)
            m_Owner.ai.setEnable(b);
    }
    protected virtual void loadParam(List<string> param) { }
    public static MachineType create(TrapMachineType type, TrapMachine owner, List<string> param)
    {
        MachineType temp = null;
        switch (type)
        {
            case TrapMachineType.TMT_Fog:
                temp = new MachineFog(owner);
                break;
            case TrapMachineType.TMT_Teemo:
                temp = new MachineTeemo(owner);
                break;
            default:
                break;
        }
        if (temp!=null)
            temp.loadParam(param);
        return temp;
    }
}
