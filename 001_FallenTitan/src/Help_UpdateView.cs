/*
 * Fills the help window's label with remark text looked up in the local config database by the
 * integer value of the help layer.
 */
using UnityEngine;

public class Help_UpdateView : MonoBehaviour
{
    private Transform panelTrans;

    void Awake()
    {
        panelTrans = transform.Find("Camera/Panel/Anchor");
    }

    public void DisplayHelpText(Help_Layer layer)
    {
        int id = (int)layer;

        //设置界面的主标题
        localItem localItem = null;
        // Prepends the query prefix to the id, e.g. a layer value of 3 gives "select * from
        // type_systemremark where id = 3".
        string dbitem = id.ToString().Insert(0, "select * from type_systemremark where id = ");
        LocalConifg.getInstance().getLocalItem(dbitem, out localItem);

        if (localItem != null)
        {
            if (localItem.read())
            {
                string nameid = localItem.getByColumnName("remark", string.Empty);
				// The pattern matches a literal backslash followed by t, and each such pair
				// becomes seven spaces.
				nameid = System.Text.RegularExpressions.Regex.Replace(nameid, "\\\\t","       ");
                FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans, "Panel/Label", nameid);
            }
            // Close runs whether or not read returned a row.
            localItem.close();
        }
    }
}
