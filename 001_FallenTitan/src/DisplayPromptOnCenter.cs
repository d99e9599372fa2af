/// <summary>
/// Dis play prompt on center.
/// 居中显示提示
/// </summary>
public delegate void DisplayPromptOnCenter(string message, bool showbk);
