/// <summary>
/// Display durability.
/// 显示装备耐久值
/// </summary>
public delegate void DisplayDurability(int[] nums);
