/// <summary>
/// One buff as the tables describe it: id and type (the type column of type_buff, e.g.
/// CONSTANT.BUFF_EQUIP).
/// </summary>
public class BuffObject
{
    public int m_buffId;
    public int m_buffType;
}
