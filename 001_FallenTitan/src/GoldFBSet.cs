/*
 * Looks up a VIP bonus value for a given property type and VIP level from the type_vipaccess table
 * in the local game.db.
 */
using UnityEngine;
public class GoldFBSet : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	}

    public static int GetVIPAddNum(int type,int level)
    {
        LocalConifg config = LocalConifg.getInstance();
        bool opened = config.open("game.db");
        if (!opened)
        {
            Helper.LogError("open local db failed");
        }
        int result = 0;
        localItem item = null;
        // type and level are ints, so the concatenated SQL holds only numbers. A failed query or a
        // missing row returns 0.
        string sql = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
        opened = config.getLocalItem(sql, out item);
        if (opened && item != null && item.read())
        {
            result = item.getByColumnName("propertyvalue", 0);
        }
        else
        {
            return result;
        }
        item.close();
        return result;
    }
}
