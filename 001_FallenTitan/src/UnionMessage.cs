/*
 * Lazily created single instance that keeps a list of union info; AddAllUnionInfo replaces the
 * whole list with the gang entries of each message it gets.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class UnionMessage {
	private static UnionMessage union;
	List<GM_GangInfo> allUnions;
	public UnionMessage()
	{
		allUnions = new List<GM_GangInfo> ();
	}
	public static UnionMessage GetInterface()
	{
		if(union==null)
		{
			union = new UnionMessage();
		}
		return union;
	}
	public void AddAllUnionInfo(GM_AllGangInfo allGangInfo)
	{
		allUnions.Clear ();
		foreach(GM_GangInfo info in allGangInfo.gang)
		{
			allUnions.Add (info);
		}
	}
}
