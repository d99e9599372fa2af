/// <summary>
/// Moments that can trigger for a flyer, explicitly numbered 0 to 7, with FM_None as 0.
/// </summary>
public enum FlyerMoment
{
    FM_None = 0,
    FM_Hit = 1,
    FM_GroundCollider = 2,
    FM_ColliderSender = 3,
    FM_SkillEnd = 4,
    FT_SKillBegin = 5,
    FM_JudgeHit = 6,
	FM_PhysicCollide = 7,
}
