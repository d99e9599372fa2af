/// <summary>
/// Callback with no arguments and no result, signalling that an effect's destruction has ended.
/// </summary>
public delegate void DestroyEffectEnd();
