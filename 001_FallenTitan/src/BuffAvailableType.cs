/// <summary>
/// Rules for adding a buff that may already exist; values start at 1, so 0 matches none.
/// </summary>
public enum BuffAvailableType
{ 
    SingleBuffExist = 1,   //存在就添加（即有buff就叠加时间，没有就添加）
    HigherRankAvailable,   //存在更高级就添加（不存在buff添加，存在低级添加，存在更高级则只重设时间）
    AllBuffAvailablb,  //存在就都添加
};
