/// <summary>
/// Declares three void callback signatures, so an invoker gets nothing back from them, and the
/// AddResult outcome enumeration.
/// </summary>
public delegate void AddOneDialog(int type, long gmId, int packId);
public delegate void AddOneFunction(UnLockSystem unlock);
public enum AddResult
{
    /// <summary>
    /// Success is 0, so an unset AddResult reads as Success.
    /// </summary>
    Success,
    InMyBlackList,
    InOtherBlackList,
    AlreadyAdd,
    AddSelf,
    SelfMaxFriendCount,
    OtherMaxFriendCount,
    MaxBlackCount,
    FriendModuleLose,
    OtherAlreadyAdd,
    AddBlackSuccess,
    AlreadyMyFriend
}
public delegate void AddSuccessDialog(Achievement_Detail m_detail);
