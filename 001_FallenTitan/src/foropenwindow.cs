using UnityEngine;

/// <summary>
/// Window with no behaviour of its own beyond the GTWindow base.
/// </summary>
public class foropenwindow:GTWindow
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public foropenwindow()
    {
    }

 
    /// <summary>
    /// 释放
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
