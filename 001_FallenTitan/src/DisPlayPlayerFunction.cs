/// <summary>
/// Dis play player function.
/// 显示人物功能为NEW，更新
/// </summary>
public delegate void DisPlayPlayerFunction(string name, int roleId, int vip_lv);
