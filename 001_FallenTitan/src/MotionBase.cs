using System.Collections;
using UnityEngine;
using FallenTitan;

/// <summary>
/// One step of a trigger's scripted scene (FTTRigger). The trigger links each step to the next
/// one through m_last_motion; a step runs its action and, when it is over, opens and runs the
/// next step, or ends the scene after the last one. The step's settings are read from the
/// trigger attribute arrays at the step's index.
/// </summary>
public abstract class MotionBase
{
    /// <summary>Set when the trigger opens the step.</summary>
    public bool Is_Start = false;
    /// <summary>True before the step is opened and again once it is over.</summary>
    public bool Is_End = true;
    /// <summary>The step after this one.</summary>
    public MotionBase m_last_motion;
    /// <summary>Time.time when the step was opened.</summary>
    public float m_start_time;

    protected FTTRigger m_trigger;
    protected int m_step;

    public virtual void Init(FTTRigger trigger)
    {
        m_trigger = trigger;
    }

    /// <summary>
    /// Runs the step; step 0 starts the scripted scene.
    /// </summary>
    public void ExcuteStep(FTTRigger trigger, int step)
    {
        m_trigger = trigger;
        m_step = step;
        if (step == 0)
        {
            FTTRiggerGroup.GetInstance().BeginTrigger(trigger);
        }
        OnExcute();
    }

    /// <summary>
    /// The step's action; it calls EndStep when it is over.
    /// </summary>
    protected abstract void OnExcute();

    protected void EndStep()
    {
        if (Is_End)
        {
            return;
        }
        Is_End = true;
        int next = m_step + 1;
        if (m_trigger != null && m_last_motion != null && m_trigger.StartSteps(next)
            && m_last_motion.Is_Start && !m_last_motion.Is_End)
        {
            m_last_motion.Init(m_trigger);
            m_last_motion.ExcuteStep(m_trigger, next);
        }
        else
        {
            FTTRiggerGroup.GetInstance().EndTrigger(m_trigger);
        }
    }

    /// <summary>
    /// The entry of a trigger attribute array for this step, or def when the array is shorter.
    /// </summary>
    protected T StepValue<T>(T[] values, T def)
    {
        if (values == null || m_step < 0 || m_step >= values.Length)
        {
            return def;
        }
        return values[m_step];
    }

    /// <summary>
    /// Ends the step after the given seconds.
    /// </summary>
    protected void EndAfter(float seconds)
    {
        if (m_trigger == null)
        {
            EndStep();
            return;
        }
        m_trigger.StartCoroutine(WaitAndEnd(seconds));
    }

    private IEnumerator WaitAndEnd(float seconds)
    {
        if (seconds > 0f)
        {
            yield return new WaitForSeconds(seconds);
        }
        EndStep();
    }
}
