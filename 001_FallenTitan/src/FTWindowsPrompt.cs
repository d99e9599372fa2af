/// <summary>
/// The prompt layer of the main scene (ui/dialog/prompt), a dialog-layer window over the scene
/// where floating notices show.
/// </summary>
public class FTWindowsPrompt : GTWindow
{
}
