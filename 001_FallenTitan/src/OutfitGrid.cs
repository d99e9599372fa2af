using UnityEngine;

public class OutfitGrid : MonoBehaviour
{
    public int m_packid;


	// Use this for initialization
    void Start()
    {
        // The return value is ignored. A failure is only logged.
        LoadDataFromDB();
    }
    bool LoadDataFromDB()
    {
        // Opens the shared local config database that the table lookups read from.
        bool bResult = LocalConifg.getInstance().open("game.db");

        if (!bResult)
        {//表示加载数据库失败
            Helper.LogError("open database failed");
            return false;
        }
        return true;
    }
    void OnDrop(GameObject obj)
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
