/// <summary>
/// Sources of combat value, implicitly numbered from Role, 0, to OutfitUpper, 9.
/// </summary>
public enum FightvalueKind
{
	Role,
	Reinforce,
	Outfit,
	Jewel,
	Cloth,
    Title,
    Pet,
	Bless,
	Gang,
	OutfitUpper,
}
