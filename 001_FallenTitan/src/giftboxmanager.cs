/*
 * A lazily created shared holder for a window reference, a goods record and a use count, which
 * callers set before a window opens and read back later.
 */
using UnityEngine;


public class giftboxmanager
{
    private GTWindow m_window;
    public GoodsInfo m_ObjInfo = new GoodsInfo();
    private int m_usetimes = 1;
    public giftboxmanager()
    {
		
	}
    private static giftboxmanager m_instance = null; 
       
    public static giftboxmanager GetInstance()
    {
		if(m_instance == null)
		{
        	m_instance = new giftboxmanager();
		}
        return m_instance;
	}
    public void SetGoodsUseTimes(int m_times)
    {
        // Counts of 0 or below are stored as 1, so GetGoodsUseTimes never returns less than 1.
        if(m_times<=0)
        {
            m_times=1;
        }
        m_usetimes=m_times;
    }
    public int GetGoodsUseTimes()
    {
        return m_usetimes;
    }
    public GTWindow Getwindow
    {
        get 
        {
            return m_window;
        }
        set 
        {
            m_window = value;
        }
    }
}
