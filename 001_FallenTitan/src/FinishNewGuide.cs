/// <summary>
/// Finish new guide.
/// 完成新手引导。
/// </summary>
public delegate void FinishNewGuide(NewGuidelines type);
