/// <summary>
/// Drag end.
/// 拖动停止委托
/// </summary>
public delegate void DragEnd();
