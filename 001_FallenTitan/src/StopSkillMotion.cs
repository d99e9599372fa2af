/*这个脚本的作用是用于停止Skill-Plug表现的所有动作
 * 是用于某个技能动作执行大招时，临时中断普通技能的动作，使得在执行大招时，动作流程正确
 */
public class StopSkillMotion : SkillPlug
{
    public override void begin()
    {
        base.begin();
        // Instant plug: sends the owner to idle and ends within the same call.
        owner.toIdle();
        end();
    }
}
