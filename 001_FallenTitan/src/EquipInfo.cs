/*
 * Plain data holders: EquipInfo records one equipment piece's identity, level and experience, plus
 * a list of per-attribute EquipProperty values.
 */
using System.Collections.Generic;

public class EquipProperty
{
	public string property;
	public float lastValue;
	public float curValue;
	public float nextValue;
	public FightAttribute attribute;
}

public class EquipInfo
{
	public long gmid;
	public int typeId;
	public int level;
	public int nLevel;
	public int currentExp;
	public List<EquipProperty> epList;
	public int upFightValue;//提升的战力
}
