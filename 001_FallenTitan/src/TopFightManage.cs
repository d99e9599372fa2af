/*
 * Lazily created single shared instance holding one public flag, is_Topright_Fb, initially false.
 */
using UnityEngine;

public class TopFightManage
{
    private static TopFightManage guide;

    public bool is_Topright_Fb = false;//关闭布尔值

    public static TopFightManage GetInterface()
    {
        if (guide == null)
            guide = new TopFightManage();

        return guide;
    }

}
