/*
 * Sets up the UI_GuideBtn on the "Label details" child with Close as its callback. Close calls
 * close on the UiEvent_Bag instance when there is one, then closes this window.
 */
using ZalveFen;
using UnityEngine;

public class GuideForGoods : MonoBehaviour
{
   private int m_guidid;
   private int m_guidtype;
   private int m_guidlevel;

    public void InitLocal(int guidid,int guidtype,int guidlevel)
    {
        m_guidid = guidid;
        m_guidtype = guidtype;
        m_guidlevel = guidlevel;
        UI_GuideBtn _guide=transform.Find("Label details").GetComponent<UI_GuideBtn>();
        // Type 2 uses the Init overload that takes only the guide id; every other type also passes
        // type and level.
        if (guidtype==2)
        {
            _guide.Init(guidid,new EventHandler(Close));
        }
        else
        {
            _guide.Init(guidid,guidtype,guidlevel,new EventHandler(Close));
        }   
    }

    void Close(GameObject btn_obj)
    {
        if (UiEvent_Bag.getintance() != null)
        {
            UiEvent_Bag.getintance().close();
        }
        GTWindowManager.closeWindow(gameObject);
    }
}
