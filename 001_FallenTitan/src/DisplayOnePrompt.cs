using UnityEngine;

/// <summary>
/// 显示提示，采用 Vector3
/// </summary>
public delegate void DisplayOnePrompt(Vector3 vec, string message, bool showIcon);
