/*
 * Window subclass that only calls the base GTWindow OnDestroy.
 */
using UnityEngine;

/// <summary>
/// 打开对话框和Window用
/// </summary>
public class OpenWindowForSpecial : GTWindow
{
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
