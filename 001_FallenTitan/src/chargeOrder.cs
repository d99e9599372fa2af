/*
 * Data holder for a recharge order's cost, counts, flag and image.
 */
using UnityEngine;
using PBMessage;
 
public class chargeOrder
{
    public int m_Cost;
    public int m_count;
    public int m_Gettted;
    public int m_FreeSend;
    public bool m_bSureCount;
    public string m_Img;
}
