/*
 * Shows the soul-shard effects for the bless slots and ranks pairs of blesses for merging. A
 * lazily created singleton fills two static lookup tables in its constructor. loadEffect combines
 * one entry from each table into a resource path, instantiates the prefab under a slot and scales
 * its particles. ClearEffect empties the slot first. CompareBless and CompareAutoBless write into
 * one shared result object and return it. GetBlessExp adds up experience from two local tables.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShengHenEffectHelper
{
    /// <summary>
    /// A single result object that every compare call overwrites and returns, so a caller must read
    /// it before the next compare call.
    /// </summary>
    public static CBlessEatResoult m_eat_result;
    /// <summary>
    /// Each run rebuilds the static tables and replaces m_eat_result, so only GetInstance should
    /// construct this.
    /// </summary>
    public ShengHenEffectHelper()
    {
        // Maps a bless property index to both the effect folder and the prefab base name.
        m_effect_path = new Dictionary<int, string>();
        m_effect_path.Add(-1, "Lose");
        m_effect_path.Add(1, "Life");
        m_effect_path.Add(2, "Mana");
        m_effect_path.Add(7, "Physicalattack");
        m_effect_path.Add(8, "Magicattack");
        m_effect_path.Add(10, "Defense");
        m_effect_path.Add(11, "Magicdefense");
        m_effect_path.Add(12, "PhysicalCrit");
        m_effect_path.Add(13, "MagicCrit");
        m_effect_path.Add(14, "target");// 暴击命中固定
        m_effect_path.Add(15, "Dodge");
        m_effect_path.Add(16, "Parry");
        m_effect_path.Add(-2, "zhufu");
        m_effect_path.Add(0, "jingyan");// 仅仅精通类型固定不需"+fix"
        m_effect_path.Add(21, "bisha");// 暴击伤害固定
        
        // Maps a bless color to the suffix added to the prefab name.
        m_effect_color = new Dictionary<int, string>();
        m_effect_color.Add(-2, "_red");// 仅仅针对祝福任意显示
        m_effect_color.Add(-1, "_white");// 仅仅针对PVP战斗力
        m_effect_color.Add(0, "_red");// 仅仅针对精通
        m_effect_color.Add(1, "_green");
        m_effect_color.Add(2, "_blue");
        m_effect_color.Add(3, "_purple");
        m_effect_color.Add(4, "_orange");
        m_effect_color.Add(5, "_red");

        m_eat_result = new CBlessEatResoult();
    }

    private static ShengHenEffectHelper m_current = null;
    /// <summary>
    /// Creates the instance on first use, which also fills the static tables that loadEffect and
    /// CompareBless need.
    /// </summary>
    public static ShengHenEffectHelper GetInstance()
    {
        if (m_current == null)
        {
            m_current = new ShengHenEffectHelper();
        }
        return m_current;
    }

    private static Dictionary<int, string> m_effect_path;
    private static Dictionary<int, string> m_effect_color;

    /// <summary>
    /// Returns the new effect object, or null if the parent or slot child is missing, either key is
    /// unknown, or the prefab fails to load.
    /// </summary>
    public GameObject loadEffect(Transform effect_parent, string child_path, BlessInfo info, string layer, Vector3 local_pos)
    {
        if (effect_parent == null || m_effect_path == null || !m_effect_path.ContainsKey(info.propertyindex) || !m_effect_color.ContainsKey(info.color))
        {
            return null;
        }
        Transform effect_trans = effect_parent.FindChild(child_path);
        if (effect_trans == null)
        {
            return null;
        }

        // Removes any earlier effect so a slot never holds two effects at once.
        ClearEffect(effect_parent, child_path);

        // Example: propertyindex 1 and color 2 give "ui/ShengHen/Soul shards/Life/Life_blue".
        string effect_path = "ui/ShengHen/Soul shards/" + m_effect_path[info.propertyindex] + "/"
            + m_effect_path[info.propertyindex] + m_effect_color[info.color];

        Object pfb = Resources.Load(effect_path);
        if (pfb != null)
        {
            GameObject clone_obj = Object.Instantiate(pfb) as GameObject;
            // Assigning transform.parent keeps the world scale, so the prefab's own local scale is
            // saved here and restored after parenting.
            Vector3 init_local_scale = clone_obj.transform.localScale;
            clone_obj.transform.parent = effect_trans;
            clone_obj.transform.localScale = init_local_scale;
            clone_obj.transform.localPosition = local_pos;
            clone_obj.transform.localEulerAngles = Vector3.zero;
            ParticleSystem[] listPS = clone_obj.GetComponentsInChildren<ParticleSystem>(true);
            foreach (var item in listPS)
            {
                if (item != null)
                {
                    // Example: a start size of 768 at screenScale 1 becomes 1. The particles also
                    // move 5 units down the z axis.
                    item.startSize = item.startSize / 768f * (1 / FTSceneManager.screenScale);
                    item.simulationSpace = ParticleSystemSimulationSpace.World;
                    item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y, item.transform.localPosition.z - 5);

                }
            }
            // The layer is set on the clone and its children so the named camera renders them.
            NGUITools.SetLayer(clone_obj, LayerMask.NameToLayer(layer));

            return clone_obj;
        }

        Helper.Log("load failed effect " + effect_path);
        return null;
    }

    /// <summary>
    /// Returns true only if at least one child was destroyed.
    /// </summary>
    public bool ClearEffect(Transform effect_parent, string child_path)
    {
        if (effect_parent == null)
        {
            return false;
        }

        Transform effect_trans = effect_parent.FindChild(child_path);
        if (effect_trans == null)
        {
            return false;
        }

        bool has_clear = false;
        if (effect_trans.childCount > 0)
        {
            // Object.Destroy is deferred to the end of the frame, so childCount stays the same and
            // indexing covers every child.
            for (int i = 0; i < effect_trans.childCount; i++)
            {
                Transform child = effect_trans.GetChild(i);
                if (child != null)
                {
                    Object.Destroy(child.gameObject);
                    has_clear = true;
                }
            }
        }
        return has_clear;
    }

    /// <summary>
    /// Clears both result fields first, then returns null if either bless is null or locked.
    /// </summary>
    public CBlessEatResoult CompareBless(CBlessData food_bless, CBlessData eat_bless)
    {
        m_eat_result.food_bless = null;
        m_eat_result.eat_bless = null;

        if (food_bless == null || eat_bless == null)
        {
            return null;
        }
        if (food_bless.islock != 0 || eat_bless.islock != 0)
        {
            return null;
        }

        // The bless with the higher color becomes eat_bless, and a tie keeps the arguments as
        // given. Example: food color 3 and eat color 2 are swapped.
        if (eat_bless.color >= food_bless.color)
        {
            m_eat_result.food_bless = food_bless;
            m_eat_result.eat_bless = eat_bless;
        }
        else
        {
            m_eat_result.food_bless = eat_bless;
            m_eat_result.eat_bless = food_bless;
        }

        return m_eat_result;
    }

    /// <summary>
    /// Unlike CompareBless, this never returns null. Only food_bless is cleared on refusal, so a
    /// null food_bless marks a refused pair.
    /// </summary>
    public CBlessEatResoult CompareAutoBless(CBlessData food_bless, CBlessData eat_bless)
    {
        m_eat_result.food_bless = null;

        if (food_bless == null || eat_bless == null)
        {
            return m_eat_result;
        }
        if (food_bless.islock != 0 || eat_bless.islock != 0)
        {
            return m_eat_result;
        }

        bool is_food_1_eat_2 = false;
        bool color_high = eat_bless.color > food_bless.color;// 颜色高
        bool same_color_level_high = eat_bless.color == food_bless.color && eat_bless.level > food_bless.level;//颜色一样,等级高
        bool same_color_level_fix_pos_high = eat_bless.color == food_bless.color && eat_bless.level == food_bless.level && eat_bless.pos < food_bless.pos;//颜色一样，等级一样，位置高
        // The order is higher color, then higher level, then lower pos. Example: same color and
        // level with eat pos 1 and food pos 4 keeps the arguments as given. A full tie swaps them.
        is_food_1_eat_2 = color_high || same_color_level_high || same_color_level_fix_pos_high;

        if (is_food_1_eat_2)
        {
            m_eat_result.food_bless = food_bless;
            m_eat_result.eat_bless = eat_bless;
        }
        else
        {
            m_eat_result.food_bless = eat_bless;
            m_eat_result.eat_bless = food_bless;
        }

        return m_eat_result;
    }

    // 获取祝福经验(总的经验)

    public int GetBlessExp(CBlessData bless_info)
    {
        // If type_wish has no row for typeid, color and base exp stay 0.
        int color = 0;// 颜色
        int bless_exp = 0;// 初始祝福获得的经验
        int total_exp = 0;
        string sql = "select * from type_wish where id = " + bless_info.typeid;
        localItem tempLt = null;
        FallenTitan.FTFunctionClass.ReadLocalTable(sql, ref tempLt, string.Empty);
        if (tempLt != null && tempLt.read())
        {
            color = tempLt.getByColumnName("wishcolor", 0);
            bless_exp = tempLt.getByColumnName("wishexp", 0);
        }

        // tempLt is reused for the second query and closed once at the end.
        sql = "select totalexp from type_wishupdateexp where wishcolor = " + color + " and wishlevel = " + bless_info.level;
        total_exp = FallenTitan.FTFunctionClass.ReadLocalTable(sql, ref tempLt, "totalexp");
        if (tempLt != null)
        {
            tempLt.close();
        }
        // Example: wishexp 10, current exp 5 and totalexp 100 give 115.
        return bless_exp + bless_info.exp + total_exp;
    }
}
