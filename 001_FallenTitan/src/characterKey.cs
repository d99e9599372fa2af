/*
 * Identifies a character by battle id and type, with value equality through Equals, == and != and
 * a matching hash, plus an IEqualityComparer for dictionaries keyed by the same fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterKey
{
	public int id; 
	public CharacterType type;
	/// <summary>
	/// The cast accepts any int, even one that matches no named CharacterType.
	/// </summary>
	public CharacterKey(int i,int t)
	{
		id = i;
		type = (CharacterType)t;
	}
	
	public CharacterKey(Character ch)
	{
		id = ch.battleId;
		type = ch.type;
	}
	
	/// <summary>
	/// Example: id 2 with a type whose value is 3 gives 794 ^ 3 = 793.
	/// </summary>
	public override int GetHashCode()
	{
		// Value hash built from the same fields that Equals compares.
		return (id * 397) ^ type.GetHashCode();
	}
	
	public override bool Equals(object other)
	{
		CharacterKey o2 = other as CharacterKey;
		if((object)o2 == null)
			return false;
		if(o2.id != id)
			return false;
		if(o2.type != type)
			return false;
		return true;
	}
	
	public string log()
	{
		string s = "id=" + id + ",type=" + type;
		return s ;
	}
	
	public static bool operator!=(CharacterKey lhs,CharacterKey rhs)
	{
		// Null operands are compared by reference before the fields are read.
		if((object)lhs == (object)rhs)
			return false ;
		if((object)lhs == null || (object)rhs == null)
			return true ;
		if(lhs.id == rhs.id && lhs.type == rhs.type)
			return false ;
		return true ;
	}
	public static bool operator ==(CharacterKey lhs,CharacterKey rhs)
	{
		if((object)lhs == (object)rhs)
			return true ;
		if((object)lhs == null || (object)rhs == null)
			return false ;
		if(lhs.id != rhs.id)
			return false ;
		if(lhs.type != rhs.type)
			return false ;
		return true;
	}
}

public class CharacterKeyComparer : IEqualityComparer<CharacterKey>
{
	public CharacterKeyComparer()
	{
	}
	
	/// <summary>
	/// Uses the same id-and-type rule as CharacterKey.Equals, so dictionary lookups and direct
	/// comparisons agree on which keys match.
	/// </summary>
	public bool Equals(CharacterKey x, CharacterKey y)
	{
		if(x.id != y.id)
			return false ;
		if(x.type != y.type)
			return false ;
		
		return true  ;
	}
	public int GetHashCode(CharacterKey obj)
	{
		return 0;
	}
}
