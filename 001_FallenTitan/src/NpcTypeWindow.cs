/*
 * Lazily creates one shared NpcTypeWindow on the first GetInstace call and returns that same
 * object afterwards.
 */
using UnityEngine;  
using FallenTitan;

//use in window use
public class NpcTypeWindow
{
    private static NpcTypeWindow m_instace = null;
    public NpcTypeWindow()
    {
    }

    public static NpcTypeWindow GetInstace()
    {
        if (m_instace == null)
        {
            m_instace = new NpcTypeWindow();
        }
        return m_instace;
    }
}
