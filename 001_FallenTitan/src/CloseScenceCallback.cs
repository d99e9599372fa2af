/// <summary>
/// Callback with no arguments and no result, invoked for closing a scene.
/// </summary>
public delegate void CloseScenceCallback();
