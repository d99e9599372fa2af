/*
 * Reverses the order of UnionInfoComparer so that sorting puts the largest value first. Each field
 * comparison is reduced to -1, 0 or 1 by Math.Sign and then negated.
 */
using System;
using System.Collections.Generic;
public class UnionInfoComparerLess : IComparer<UnionObj>
{
	private CompareType comparetType = CompareType.TYPE_NAME;
	public UnionInfoComparerLess(CompareType type)
	{
		comparetType = type;
	}

	#region IComparer<UnionObj> Members

	public int Compare(UnionObj union1, UnionObj union2)
	{
		switch (comparetType)
		{
		case CompareType.TYPE_NAME:
			// Applying Math.Sign before negating keeps the result in range, because negating
			// int.MinValue directly would overflow back to itself.
			return -Math.Sign(union1.role.name.CompareTo(union2.role.name));
			case CompareType.TYPE_LEVEL:
			return -Math.Sign(union1.role.lv.CompareTo(union2.role.lv));
			case CompareType.TYPE_JOB:
			return -Math.Sign(union1.role.job.CompareTo(union2.role.job));
			case CompareType.TYPE_RANK:
			return -Math.Sign(union1.role.rank.CompareTo(union2.role.rank));
			case CompareType.TYPE_PRO:
			return -Math.Sign(union1.role.vocation.CompareTo(union2.role.vocation));
			case CompareType.TYPE_ONLINE:
			return -Math.Sign(union1.role.lastLogin.CompareTo(union2.role.lastLogin));
		default:
			return 0;
		}
	}

	#endregion
}
