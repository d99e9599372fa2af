/*
 * Reads equipment, gem, fashion and reinforcement data from local game.db tables through the
 * shared LocalConifg instance, and turns the rows into numbers, property lists or localized text.
 * Most lookups follow the same steps: check the config, open game.db, and fetch a localItem either
 * by table name and id or by a built SQL string. They then read one row (or loop over rows) and
 * close the item. GetLevelRegion turns an object's used level into a region bucket that the cost,
 * ratio and property queries share. Reinforcement exp values are scaled by the multiplier that
 * GetReinforceExpRatio returns.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Smithy local table.
/// </summary>
public class Smithy_LocalTable
{
    /// <summary>
    /// Shared row cursor used only for the nested type_buff query in GetInlayProperty, so the outer
    /// gem row cursor stays intact while buffs are read.
    /// </summary>
    private static localItem buffItem;
    
    /// <summary>
    /// Captured once when the class initializes. Most methods return a failure value when it is
    /// null, and call open("game.db") before each query.
    /// </summary>
    private static LocalConifg config = LocalConifg.getInstance();

    /// <summary>
    ///  获取装备最大星级
    /// </summary>
    public static bool GetEquipMaxstar(uint typeId, ref int maxstar)
    {
        // Returns false only when the config or the type_equip row is missing. If the row exists
        // but read() yields nothing, it still returns true and maxstar keeps the caller's value.
        if (config == null)
        {
            return false;
        }
        config.open("game.db"); 
        
        localItem item;
        bool isOk = config.getLocalItem("type_equip", typeId, out item);
        if (!isOk || item == null)
        {
            return false;
        }
        if (item.read())
        {
            maxstar = item.getByColumnName("maxstar", 0);
        }
        item.close();
        return true;
    }

    /// <summary>
    ///  获取装备待定类型
    /// </summary>
    public static bool GetEquipType(uint typeId, ref int equipvariety)
    {
        if (config == null)
        {
            return false;
        }
        config.open("game.db");

        localItem item;
        bool isOk = config.getLocalItem("type_equip", typeId, out item);
        if (!isOk || item == null)
        {
            return false;
        }
        // Same pattern as GetEquipMaxstar: equipvariety is left unchanged when read() fails, yet
        // true is returned.
        if (item.read())
        {
            equipvariety = item.getByColumnName("equipvariety", 0);
        }
        item.close();
        return true;
    }

	/// <returns>The ordinary afresh cost.</returns>
    public static int OridinaryAfreshCost(uint typeId)
	{
		Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
		int starColor = to.m_color;
		int lrOffset = GetLevelRegion(to);
		// Example: used level 27 gives region (27+3)/10 = 3, and color 2 gives 3*100 + 500*2 =
		// 1300.
		return lrOffset * 100 + 500 * starColor;
	}

	/// <summary>
	/// Gets the level region.
	/// </summary>
	/// <returns>The level region.</returns>
	/// <param name="to">To.</param>
	public static int GetLevelRegion(Type_Object to)
	{
		if (to == null)
		{
			return 0;
		}
		// Integer division after adding 3 buckets the levels: 0–6 map to 0, 7–16 to 1, 17–26 to 2,
		// and so on. A null object also gives 0.
		return (to.m_usedlevel + 3) / 10;
	}

    /// <summary>
    /// 计算强化金币消耗
    /// </summary>
    public static bool getStrengthenInforNeedGold(uint typeId, int starLevel, int StrengthenLevel, ref int gold)
    {
        if (config == null)
        {
            return false;
        }
        config.open("game.db");

        // Fetched up front because GetLevelRegion needs the used level later; a null result just
        // yields region 0.
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        localItem item;
        bool isOk = config.getLocalItem("type_equip", typeId, out item);
        if (!isOk || item == null)
        {
            return false;
        }
        if (item.read())
        {
            int equipGrade = item.getByColumnName("equipgrade", 0);
            int equipVariety = item.getByColumnName("equipvariety", 0);
            float equipFix = -1;
            // Maps equipvariety to a cost multiplier. Any value outside 0–3 leaves the -1
            // sentinel, and the method fails.
            switch (equipVariety)
            {
                case 0:
                    equipFix = 1.0f;
                    break;
                case 1:
                    equipFix = 0.2f;
                    break;
                case 2:
                    equipFix = 0.33f;
                    break;
                case 3:
                    equipFix = 0.5f;
                    break;
                default:
                    break;
            }

            // An unknown variety closes the row before returning false.
            if (equipFix == -1)
            {
                item.close();
                return false;
            }
           
            int levelRegion = GetLevelRegion(to);
            // Region 0 is raised to 1, and any other region is multiplied by 10, so region 1 costs
            // ten times region 0.
            if (levelRegion < 1)
            {
                levelRegion = 1;
            }
            else
            {
                levelRegion *= 10;
            }
            // Example: region 3 becomes 30. With grade 2, star 1, strengthen 4 and variety 3, gold
            // = 30*5*(2+10+4+1)*0.5 = 1275.
            float val = levelRegion * 5 * (equipGrade + 10 * starLevel + StrengthenLevel + 1) * equipFix;
            gold = (int)MathOperation.Round(val, 0);
        }
        // If read() returned no row, gold keeps its incoming value and true is still returned.
        if (item != null)
        {
            item.close();
        }
        return true;
    }

    /// <summary>
    /// 得到物品的经验值
    /// </summary>
    public static int GetObjectExp(int id)
    {
        if (config == null)
        {
            return 0;
        }
        config.open("game.db"); 

        localItem item;   
        // Prepends the query text to the id, so id 42 yields "select * from type_objectexp where
        // id = 42".
        string sql = id.ToString().Insert(0, "select * from type_objectexp where id = ");   
        config.getLocalItem(sql, out item);
        // A missing row and a missing config both return 0, the same value as a real zero exp.
        if (item == null)
        {
            return 0;
        }
        int exp = 0;
        if (item.read())
        {
            exp = item.getByColumnName("equipexp", 0);
        }
        if (item != null)
        {
            item.close();
        }
        return exp;
    }

    /// <summary>
    /// Fills info.epList with the properties a piece gains at info.level and at info.nLevel. Both
    /// levels scale the same base values, using ratios looked up per equipment grade.
    /// </summary>
    public static bool GetEquipProp(EquipInfo info)
    {
        if (config == null)
        {
            return false;
        }

        if (info == null)
        {
            return false;
        }
        config.open("game.db"); 

        localItem item;
        string sql = info.typeId.ToString().Insert(0, "select * from type_equip where id =");
        config.getLocalItem(sql, out item);
        if (item != null && item.read())
        {
            int equipPlace = item.getByColumnName("equipplace", 0);
            int profession = item.getByColumnName("profession", 0);
            int equipGrade = item.getByColumnName("equipgrade", 0);

            // One template serves both levels; only intensifylevel differs. A missing ratio row
            // leaves that rate at 0, which makes that side's values 0.
            sql = "select * from type_intensifypropertyratio where intensifytype = 0 and intensifylevel={0} and equipgrade = {1}";
            //当前等级加成率
            string curLevelSql = string.Format(sql, info.level, equipGrade);
            //下级加成率
            string nextLevelSql = string.Format(sql, info.nLevel, equipGrade);
            float curRate = 0;
            float nextRate = 0;
            // This query reuses item, so the type_equip fields must already be copied into locals
            // before this point.
            config.getLocalItem(curLevelSql, out item);
            if (item != null && item.read())
            {
                curRate = item.getByColumnName("propertyratio", 0.0f);
            }
            config.getLocalItem(nextLevelSql, out item);
            if (item != null && item.read())
            {
                nextRate = item.getByColumnName("propertyratio", 0.0f);
            }

            // Base property values are looked up by level region, equipment place and profession,
            // not by the exact level.
            sql = "select * from type_intensifyproperty where levelregion={0} and intensifytype=0 and equipplace={1} and profession={2}";
            Type_Object to =Local_Type_Object.getInstance().GetObj((uint)info.typeId) ;
            int levelRegion = GetLevelRegion(to);
            sql = string.Format(sql, levelRegion, equipPlace, profession);
            config.getLocalItem(sql, out item);

            // The list is cleared even when the property row is missing, so epList ends up empty
            // instead of keeping old entries.
            if (info.epList == null)
            {
                info.epList = new List<EquipProperty>();
            }
            info.epList.Clear();

            if (item != null && item.read())
            {
                // Columns from index 5 onward are treated as property values. Each positive one
                // becomes an entry named after its column.
                for (int column = 5; column < item.ColumnCount; column++)
                {
                    int val = item.getByIndex(column, 0);
                    if (val > 0 )
                    {
                        EquipProperty ep = new EquipProperty();
                        string propName = item.getColumnNameByIndex(column);
                        ep.property = Localization.Localize(propName);
                        // Rounded up: a rate of 1.15 on a base of 10 gives 11.5, which is stored
                        // as 12.
                        ep.curValue = Mathf.CeilToInt(curRate * val);
                        ep.nextValue = Mathf.CeilToInt(nextRate * val); 
                        ep.attribute = SmithyManager.GetInstance().GetFightAttributeByName(propName);
                        info.epList.Add(ep);
                    }
                }
            }
        }
        // When type_equip has no row, the method still returns true and leaves epList untouched.
        if (item != null)
        {
            item.close();
        }
        return true;
    }

    /// <summary>
    /// Returns the cumulative exp needed to reach the given level, scaled by the equipment's ratio
    /// and truncated toward zero. For example, totalexp 1000 with ratio 1.5 gives 1500.
    /// </summary>
    public static long GetEquipArriveLevel(int level, int typeId)
    {
        if (config == null)
        {
            return 0;
        }
        config.open("game.db"); 

        long exp = 0;
        localItem item;
        string sql = @"select * from type_intensifyexp where intensifylevel={0}";
        sql = string.Format(sql, level);
        config.getLocalItem(sql, out item);
        if (item != null)
        {
            if (item.read())
            {
                exp = item.getByColumnName("totalexp", 0);
                // GetReinforceExpRatio runs its own queries on the shared config, and totalexp has
                // already been read into exp before this call.
                exp = (long)(exp * Smithy_LocalTable.GetReinforceExpRatio(typeId)); 
            }
            item.close();
        }
        return exp;
    }

    /// <summary>
    /// Returns the per-level exp column rather than the cumulative totalexp, with no equipment
    /// ratio applied; 0 when no row is found.
    /// </summary>
    public static long GetUpOneLevelExp(int level)
    {
        if (config == null)
        {
            return 0;
        }
        config.open("game.db"); 

        long exp = 0;
        localItem item;
        string sql = @"select * from type_intensifyexp where intensifylevel={0}";
        sql = string.Format(sql, level);
        config.getLocalItem(sql, out item);
        if (item != null)
        {
            if (item.read())
            {
                exp = item.getByColumnName("exp", 0);        
            }
            item.close();
        }
        return exp;
    }

    /// <summary>
    /// Inverse of the level-to-exp overload: finds the highest level whose scaled cumulative exp
    /// does not exceed totalExp.
    /// </summary>
    public static void GetEquipArriveLevel(long totalExp, int typeId, ref int level)
    {
        if (config == null)
        {
            return ;
        }
        // Read before open because GetReinforceExpRatio opens game.db itself.
        float ratio = GetReinforceExpRatio(typeId);

        config.open("game.db"); 

        localItem item;
        string sql = @"select max(intensifylevel) as level from type_intensifyexp where totalexp * {0} <= {1}";
        // InvariantCulture formats the float ratio with a period, e.g. 1.5 rather than 1,5, so the
        // SQL text is the same under any locale.
        sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, ratio, totalExp);
        config.getLocalItem(sql, out item);
        if (item != null)
        {
            if (item.read())
            {
                // Example: with ratio 1.5 and totalExp 1600, a level with totalexp 1000 (scaled to
                // 1500) qualifies, but one with 1200 (scaled to 1800) does not. level is written
                // only when a row is read.
                level = item.getByColumnName("level", 0);
            }
            item.close();
        }
    }

    /// <summary>
    /// Looks up the reinforcement exp multiplier by equipment place, grade and level region. It
    /// returns 1 whenever the config, the equipment row or the ratio row is missing.
    /// </summary>
    public static float GetReinforceExpRatio(int typeId)
    {
        if (config == null)
        {
            return 1;
        }
        config.open("game.db"); 

        string sql = typeId.ToString().Insert(0, "select * from type_equip where id =");
        localItem item;
        config.getLocalItem(sql, out item);

        float expRatio = 1;
        if (item != null && item.read())
        {
            int equipPlace = item.getByColumnName("equipplace", 0);
            int equipGrade = item.getByColumnName("equipgrade", 0);
            Type_Object to =Local_Type_Object.getInstance().GetObj((uint)typeId) ;
            int levelRegion = GetLevelRegion(to);

            sql = "select * from type_intensifyexpratio where intensifytype=0 and equipplace={0} and equipgrade={1} and levelregion={2}";
            sql = string.Format(sql, equipPlace, equipGrade, levelRegion);
            config.getLocalItem(sql, out item);

            if (item != null && item.read())
            {
                expRatio = item.getByColumnName("expratio", 1.0f); 
            }
        }
        if (item != null)
        {
            item.close();
        }
        return expRatio;
    }

    /// <summary>
    /// Returns a fixed value without any table lookup.
    /// </summary>
    public static float GetDrawRate()
    {
        return 0.6f;
    }

    /// <summary>
    /// Builds a property list for one equipment type, scaling each base value by propAddRate
    /// without rounding.
    /// </summary>
    public static bool GetEquipProp(uint typeId, ref List<EquipProperty> list, float propAddRate)
    {
        if (config == null)
        {
            return false;
        }
        // A zero or negative rate fails before game.db is opened, leaving list untouched.
        if (propAddRate <= 0)
        {
            return false;
        }
        config.open("game.db"); 

        localItem item;
        config.getLocalItem("type_equip", typeId, out item);
        if (item == null)
        {
            return false;
        }
        if (item.read())
        {
            // The list is created or cleared only when a row is read, so a failed read keeps the
            // caller's existing entries.
            if (list == null)
            {
                list = new List<EquipProperty>();
            }
            else
            {
                list.Clear();
            }
            // Reads the twelve columns at indices 13 through 24 inclusive and skips zero or
            // negative values.
            for (int column = 13; column <= 24; column++)
            {
                int val = item.getByIndex(column, 0);
                if (val > 0)
                {
                    string name = item.getColumnNameByIndex(column);
                    FightAttribute ftAttribute = SmithyManager.GetInstance().GetFightAttributeByName(name);
                    name = Localization.Localize(name);
                    EquipProperty ep = new EquipProperty();
                    ep.attribute = ftAttribute;
                    ep.property = name;
                    // Example: base 40 with rate 0.6 gives 24.0. Fractions are kept because
                    // curValue takes the float product.
                    ep.curValue = val * propAddRate;
                    list.Add(ep);
                }
            }
        }
        item.close();
        return true;
    }

    public static bool GetEquipPlace(uint typeId, ref int equipPlace)
    {
        if (config == null)
        {
            return false;
        }
        config.open("game.db"); 

        localItem item;

        bool isOk = config.getLocalItem("type_equip", typeId, out item);

        if (!isOk || item == null)
        {
            return false;
        }
        if (item.read())
        {
            equipPlace = item.getByColumnName("equipplace", 0);
        }
        item.close();
        return true;
    }

    /// <summary>
    /// Always returns true and does no lookup.
    /// </summary>
    public static bool GetGem()
    {
        return true;
    }

    public static bool GetInlayHole(uint typeId, ref int inlayCount, ref int equipPlace)
    {
        if (config == null)
        {
            return false;
        }
        config.open("game.db"); 

        localItem item;
        bool isOk = config.getLocalItem("type_equip", typeId, out item);
        if (!isOk || item == null)
        {
            return false;
        }
        if (item.read())
        {
            inlayCount = item.getByColumnName("inlaycount", 0);
            // An equipment row without equipplace reports -1 here, while the fashion variant below
            // defaults to 0.
            equipPlace = item.getByColumnName("equipplace", -1);
        }
        item.close();
        return true;
    }

      public static bool GetFashionInlayHole(uint typeId, ref int inlayCount, ref int equipPlace)
    {
        if (config == null)
        {
            return false;
        }
        config.open("game.db");

        localItem item;
        // Same shape as GetInlayHole, but reads the type_fashion table.
        bool isOk = config.getLocalItem("type_fashion", typeId, out item);
        if (!isOk || item == null)
        {
            return false;
        }
        if (item.read())
        {
            inlayCount = item.getByColumnName("inlaycount", 0);
            equipPlace = item.getByColumnName("equipplace", 0);
        }
        item.close();
        return true;
    }



     /// <summary>
     /// Builds one text line per type_gemappend row for the object, each ending in a newline.
     /// Returns null when there is no config, and an empty string when no rows match.
     /// </summary>
     public static string GetInlayProperty(uint typeId)
     {
         if (config == null)
         {
             return null;
         }

         string property= string.Empty;

         config.open("game.db");
         localItem item;
         string sql = string.Join(string.Empty, new string[] { "select * from type_gemappend where objectid=", typeId.ToString() });
         config.getLocalItem(sql, out item);
         // Loops over every matching row, unlike the single-row lookups elsewhere in this class.
         while (item != null && item.read())
         {
             int property_type = item.getByColumnName("propertytype", -1);
             int property_index = item.getByColumnName("propertyindex",-1);
             // A type 0 row names a FightAttribute by index and formats its value. Any other type
             // treats propertyindex as a type_buff id and appends that buff's description instead.
             if (property_type == 0)
             {
                 FightAttribute fightAttribute = (FightAttribute)property_index;
                 string properKey = SmithyManager.GetInstance().GetNameByFightAttribute(fightAttribute);
                 properKey = Localization.Localize(properKey);
                 int value = item.getByColumnName("propertyvalue", -1);
                 int valuetype = item.getByColumnName("valuetype", -1);
                 string per = string.Join(string.Empty, new string[] {properKey, " + ", value.ToString() });
                  // valuetype 1 adds a percent sign, so a value of 15 ends the line in "+ 15%".
                  if (valuetype == 1)
                          per = per.Insert(per.Length,"%");
                 property = string.Join(string.Empty, new string[] {property,per,"\n"});
             }
             else
             {
                 sql = string.Join(string.Empty, new string[] { "select * from type_buff where id=", property_index.ToString() });
                 // Uses the static buffItem rather than item, so the outer row loop's cursor is
                 // not overwritten.
                 LocalConifg.getInstance().getLocalItem(sql, out buffItem);
                 if (buffItem != null && buffItem.read())
                 {
                     string describe = buffItem.getByColumnName("describe", string.Empty);
                     property = string.Join(string.Empty, new string[] { property, describe ,"\n"});
                 }
                 if (buffItem != null)
                 {
                     buffItem.close();
                 }
             }
         }
        
         if (item != null)
         {
             item.close();
         }
         return property;
     }

    /// <summary>
    /// 得到物品的职业，标示。
    /// </summary>
    public static int GetProfession(uint typeId)
    {
        // Returns -1 when the row is missing or unreadable, and 0 when the row lacks a profession
        // column. Unlike most lookups here, it neither checks config nor calls open before
        // querying.
        localItem item;
        int profession = -1;
        bool isOk = LocalConifg.getInstance().getLocalItem("type_equip", typeId, out item);
        if (isOk && item != null && item.read())
        {
            profession = item.getByColumnName("profession", 0);
        }
        if (item != null)
        {
            item.close();
        }
        return profession;
    }

    /// <summary>
    /// 得到物品的职业
    /// </summary>
    public static string GetProfession(uint typeId, ref int profession)
    {
        // Returns null when there is no config or no readable row; profession is written only when
        // a row is read.
        if (config == null || typeId < 0)
        {
            return null;
        }
        
        localItem item;

        string profert = null;
        bool isOk = LocalConifg.getInstance().getLocalItem("type_equip", typeId, out item);
        if (isOk && item != null && item.read())
        {
            profession = item.getByColumnName("profession", 0);
            // The localization key is "professional" joined to the number by a space, so
            // profession 2 looks up "professional 2".
            profert = Localization.Localize(string.Join(" ", new string[]{"professional",profession.ToString()}));
        }
        if (item != null)
        {
            item.close();
        }
        return profert;
    }

}
