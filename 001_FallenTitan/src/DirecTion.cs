/// <summary>
/// Direc tion.
/// 方向类型：
/// 
/// </summary>
public enum DirecTion
{
/// <summary>
/// 方向：左
/// </summary>
	left = 0,
/// <summary>
/// 方向：右
/// </summary>
	right,
	/// <summary>
	/// count equals the number of directions, 2, and is not a direction itself.
	/// </summary>
	count,
}
