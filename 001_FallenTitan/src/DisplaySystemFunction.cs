/// <summary>
/// Display system function.
/// 显示系统功能开启解禁特效
/// </summary>
public delegate void DisplaySystemFunction();
