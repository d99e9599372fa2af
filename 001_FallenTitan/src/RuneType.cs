namespace RunePatterns
{
    /// <summary>
    /// Kind of a rune clip, as added by IAddRuneClip. The rune system (Model_Rune) has no other
    /// code, so nothing reads its parts yet.
    /// </summary>
    public class RuneType
    {
    }
}
