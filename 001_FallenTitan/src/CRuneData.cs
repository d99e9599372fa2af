namespace RunePatterns
{
    /// <summary>
    /// Data of one rune clip, as changed by IChangeRuneClip. The rune system (Model_Rune) has no
    /// other code, so nothing reads its parts yet.
    /// </summary>
    public class CRuneData
    {
    }
}
