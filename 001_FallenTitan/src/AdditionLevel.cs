/// <summary>
/// The values rise with the inscription tier, from 0 for none to 5 for the highest tier.
/// </summary>
public enum AdditionLevel
{
	enNoAdd = 0,
	//不同铭刻级别,有属性功效无赋形功效
	enIron = 1,
	enCopper = 2,
	enSilver = 3,
	//铭刻
	enGold = 4,
	//赋形铭刻
	enCrown = 5,
}
