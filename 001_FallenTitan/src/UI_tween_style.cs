/*
 * Plays a pop-in scale tween on a dialog's GameObject through a lazily created singleton. An
 * existing TweenScale component is reset and replayed; otherwise one is added that scales from 0.1
 * to full size over 0.2 seconds. Null targets are ignored.
 */
using UnityEngine;
public class UI_tween_style
{
    private static UI_tween_style m_instance = null;
    private GameObject TweenTarget;
    public static UI_tween_style GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new UI_tween_style();
        }
        return m_instance;
    }
    //效果是窗口的alpha效果
    void tween_alpha_style(GameObject Target)
    {
        // Reads the stored TweenTarget field rather than the Target parameter.
        TweenAlpha tempalpha = TweenTarget.GetComponent<TweenAlpha>();
        if (tempalpha != null)
        {
            tempalpha.Reset();
            tempalpha.Play(true);
        }
        else
        {
            tempalpha = TweenTarget.AddComponent<TweenAlpha>();
            tempalpha.from = 0f;
            tempalpha.to = 1f;
            tempalpha.duration = 0.2f;
        }
    }
    //效果窗口缩放效果
    void tween_scale_style(GameObject Target)
    {
        // Reads the stored TweenTarget field, so Dialog_TweenStyle must assign it first.
        TweenScale tempscale = TweenTarget.GetComponent<TweenScale>();

        if (tempscale != null)
        {
            tempscale.Reset();
            tempscale.Play(true);
        }
        else
        {
            tempscale = TweenTarget.AddComponent<TweenScale>();
            tempscale.from = new Vector3(0.1f, 0.1f, 0.1f);
            tempscale.to = new Vector3(1f, 1f, 1f);
            tempscale.duration = 0.2f;
        }
    }
    //弹出框的效果
    public void Dialog_TweenStyle(GameObject Target)
    {
        if (Target == null)
        {
            return;
        }
        // Stored before the call because tween_scale_style works on this field.
        TweenTarget = Target;
        tween_scale_style(TweenTarget);
    }
}
