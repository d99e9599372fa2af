/*
 * Orders UnionObj entries ascending by one field of their role. The field is chosen once, when the
 * comparer is built, so a list can be sorted by name, level, job, rank, vocation or last login.
 */
using System;
using System.Collections.Generic;

public class UnionInfoComparer : IComparer<UnionObj>
{
    /// <summary>
    /// Set only by the constructor, which overwrites this TYPE_NAME default.
    /// </summary>
    private CompareType comparetType = CompareType.TYPE_NAME;
    public UnionInfoComparer(CompareType type)
    {
        comparetType = type;
    }

    #region IComparer<UnionObj> Members

    public int Compare(UnionObj union1, UnionObj union2)
    {
        switch (comparetType)
        {
            case CompareType.TYPE_NAME:
                return union1.role.name.CompareTo(union2.role.name);
            case CompareType.TYPE_LEVEL:
                return union1.role.lv.CompareTo(union2.role.lv);
            case CompareType.TYPE_JOB:
                return union1.role.job.CompareTo(union2.role.job);
			case CompareType.TYPE_RANK:
                return union1.role.rank.CompareTo(union2.role.rank);
            case CompareType.TYPE_PRO:
                return union1.role.vocation.CompareTo(union2.role.vocation);
			case CompareType.TYPE_ONLINE:
                return union1.role.lastLogin.CompareTo(union2.role.lastLogin);
            // With an unlisted CompareType, every pair compares equal, so a sort leaves the
            // entries in no defined order.
            default:
                return 0;
        }
    }

    #endregion
}
