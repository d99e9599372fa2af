/// <summary>
/// Declares a GTWindow subtype that adds no members or behavior of its own.
/// </summary>
public class FTWindowAchievement : GTWindow
{
}
