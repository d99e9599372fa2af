namespace ZalveFen
{
    /// <summary>
    /// 场景对象: kinds of object a character can be, as character types.
    /// </summary>
    public class GTObject
    {
        public static class ObjectType
        {
            /// <summary>
            /// A player's role (as opposed to monsters, NPCs and the rest).
            /// </summary>
            public const CharacterType ROLE = CharacterType.CT_Player;
        }
    }
}
