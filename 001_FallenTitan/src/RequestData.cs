/*
 * Plain request payloads, each keyed by an m_GMID long plus the few fields one operation needs: a
 * slot, a slot list with a VIP flag, an assisting id, a pack and grid, a gem hole and type, or an
 * equipment id list.
 */
using System.Collections.Generic;

public class RequestAddition
{
    public long m_GMID = 0;
    public int m_Slot = 0;
}

public class RequestAdditionAfresh
{
    public long m_GMID = 0;
    public List<int> slots = new List<int>();
    public bool isVipAfresh = false;
}

public class RequestSagecraft
{
    public long m_GMID = 0;
    public long m_AssitGmid = 0;
}

public  class  RequestForge
{
    public long m_GMID = 0;
    public int m_PackId = 0;
    public int m_Grid = 0;
}

public class RequestGemSet
{
    public long m_GMID = 0;
    public int m_HoleId = 0;
    public int m_GemTypeId = 0;
}

public class RequestGemHole
{
    public long m_GMID = 0;
    public int m_HoleId = 0;
}

public class RequestUpStar
{
    public long m_GMID = 0;
    public List<long> m_Equip;
}
