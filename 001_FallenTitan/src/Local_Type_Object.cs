/*
 * Caches item-type rows by id. GetObj returns a cached row, or reads it from the "type_object"
 * local table, fills a Type_Object column by column, derives its colour string and stores it.
 * AddForDynamic puts rows built by DynamicObject_Model into the same dictionary, so later GetObj
 * calls return them without touching the table. This global alias must stay above the file's
 * ordinary using directives.
 */
global using Type_Object = Local_Type_Object.Type_Object;

using System.Collections.Generic;
using FallenTitan;
using PBMessage;

/// <summary>
/// 物品类型表 (type_object): the item types by id, read from the local tables on first use and
/// kept; items the server defines at run time are added by AddForDynamic.
/// </summary>
public class Local_Type_Object
{
    /// <summary>
    /// One row of type_object; also reached as Type_Object.
    /// </summary>
    public class Type_Object
    {
        public uint m_id;
        /// <summary>
        /// GetObj never sets GMID; a table row keeps 0 here.
        /// </summary>
        public long GMID;
        public string m_name;
        public string m_objecticon;
        public int m_color;
        public string s_color;
        public int m_kind;
        public int m_subkind;
        public int m_usedlevel;
        public string m_describe;
        public int m_picktype;
        public int m_sellgold;
        public int m_buygold;
        public int m_actobject;
        public int m_baglimit;
        public int m_candecompose;
        public int m_gettype;
        public int m_stacklimit;
        public string m_useremark;
        public string m_validtime;
        public int m_weight;
    }

    private static Local_Type_Object m_instance = null;

    /// <summary>
    /// Holds table rows and dynamic rows together. Nothing here removes an entry.
    /// </summary>
    private Dictionary<uint, Type_Object> m_objects = new Dictionary<uint, Type_Object>();

    public static Local_Type_Object getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new Local_Type_Object();
        }
        return m_instance;
    }

    public Type_Object GetObj(int id)
    {
        // The int is cast to uint, so an id of -1 looks up 4294967295.
        return GetObj((uint)id);
    }

    /// <summary>
    /// The item type with that id, or null when there is none.
    /// </summary>
    public Type_Object GetObj(uint id)
    {
        Type_Object obj;
        if (m_objects.TryGetValue(id, out obj))
        {
            return obj;
        }
        localItem item;
        // A failed lookup caches nothing, so the next call for the same id reads the table again.
        if (!LocalConifg.getInstance().getLocalItem("type_object", id, out item) || item == null)
        {
            return null;
        }
        // When read fails, obj stays null and nothing is cached. The item is still closed before
        // null is returned.
        if (item.read())
        {
            obj = new Type_Object();
            obj.m_id = id;
            obj.m_name = item.getByColumnName("name", string.Empty);
            obj.m_objecticon = item.getByColumnName("objecticon", string.Empty);
            // A missing column falls back to the default passed here: 0 or an empty string.
            obj.m_color = item.getByColumnName("color", 0);
            obj.m_kind = item.getByColumnName("kind", 0);
            obj.m_subkind = item.getByColumnName("subkind", 0);
            obj.m_usedlevel = item.getByColumnName("usedlevel", 0);
            obj.m_describe = item.getByColumnName("describe", string.Empty);
            obj.m_picktype = item.getByColumnName("picktype", 0);
            obj.m_sellgold = item.getByColumnName("sellgold", 0);
            obj.m_buygold = item.getByColumnName("buygold", 0);
            obj.m_actobject = item.getByColumnName("actobject", 0);
            obj.m_baglimit = item.getByColumnName("baglimit", 0);
            obj.m_candecompose = item.getByColumnName("candecompose", 0);
            obj.m_gettype = item.getByColumnName("gettype", 0);
            obj.m_stacklimit = item.getByColumnName("stacklimit", 0);
            obj.m_useremark = item.getByColumnName("useremark", string.Empty);
            obj.m_validtime = item.getByColumnName("validtime", string.Empty);
            obj.m_weight = item.getByColumnName("weight", 0);
            // Derived from m_color after all columns are read; the same derivation runs in
            // AddForDynamic.
            obj.s_color = Helper.getGradeColorStr(obj.m_color);
            m_objects[id] = obj;
        }
        item.close();
        return obj;
    }

    /// <summary>
    /// Adds (or replaces) an item type the server sent.
    /// </summary>
    public void AddForDynamic(GM_DynamicObject msg)
    {
        Type_Object obj = DynamicObject_Model.GetObj(msg);
        if (obj == null)
        {
            return;
        }
        obj.s_color = Helper.getGradeColorStr(obj.m_color);
        // Replaces any row with the same id, including one read from the table. Because GetObj
        // checks this dictionary first, the dynamic row wins from then on.
        m_objects[obj.m_id] = obj;
    }
}
