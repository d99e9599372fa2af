/*
 * Lazily created singleton over the CSV table equip_type. LoadTable loads the table into memory
 * keyed by typeid. GetInfo looks up the equipplace field for a type id, parses it into one_class
 * on the shared instance and returns that instance.
 */
using System;
using System.Collections.Generic;
using ZalveFen;

public class Read_mybag
{
    private static Read_mybag read_mybag;

    private Read_mybag()
    {
    }

    public static readonly String table = "equip_type";

    public int one_class { get; set; }

    public static Read_mybag GetInstance()
    {
        if (read_mybag == null)
        {
            read_mybag = new Read_mybag();
        }
        return read_mybag;
    }

    /**
     * 加载表
     */
    public void LoadTable()
    {
        List<String> keyValue;
        List<String> fieldName = new List<String>();
        fieldName.Add("typeid");
        keyValue = fieldName;
        GTCsvManager.GetCsvManaer().LoadDataToMem(table, ref keyValue);
    }

    public static Read_mybag GetInfo(int typeid)
    {
        List<String> keyValue;
        List<String> fieldName = new List<String>();
        fieldName.Add(typeid.ToString());
        keyValue = fieldName;
        GTCsvManager.GetCsvManaer().GetFieldNameByKeys(table, "equipplace",ref keyValue);
        // GetInfo reads the static field directly, so GetInstance must have run first. Each call
        // overwrites one_class on the one shared object. A non-numeric field makes Int32.Parse
        // throw.
        read_mybag.one_class = Int32.Parse(GTCsvManager.GetCsvManaer().GetFieldNameByKeys(table, "equipplace", ref keyValue));
        return read_mybag;
    }
}
