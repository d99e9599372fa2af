using System;

/// <summary>
/// One reinforcement stat, keyed by index in SmithyManager's player property table.
/// </summary>
public class PropertyReinforce
{
	public int level;					//等级
	public int index;					//属性类型	Index	根据人物属性来,详见服务器属性枚举:FightAttribute
	public bool isPercent;				//是否加成到角色属性上
	public float successRate;			//成功率
	public int consumeNum;				//消耗的代币数量
	public string name;					//名称
	public int value;					//当前等级的属性值
	public int nextValue;				//下一等级属性值
}
