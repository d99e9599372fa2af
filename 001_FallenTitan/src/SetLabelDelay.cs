/*
 * Staggers the record-label tweens under its GameObject the same way SetDelay does, but keys each
 * tween by the last single character of its name. With the defaults, a tween ending in 2 waits 2 ×
 * 0.1 + 1.0 = 1.2 seconds. Awake stores the instance in the static m_current, and StartPlay
 * restarts every child tween. Each finishing tween reports to ChangeBg, which raises m_on_finished
 * only for index m_max_num − 1, which is 3 with the fixed count of 4.
 */
using UnityEngine;
using System;
using FallenTitan;
using ZalveFen;

public class SetLabelDelay : MonoBehaviour
{
    public delegate void OnFinished(SetLabelDelay current);

    public static SetLabelDelay m_current;
    public float m_waid_seconds = 1.0f;
    public float m_interal_delay = 0.1f;

    private UITweener[] m_all_tweener;
    private int m_max_num = 4;

    public OnFinished m_on_finished;

    void Awake()
    {
        m_current = this;
        OnSetDelay();
    }

    private void OnSetDelay()
    {
        m_all_tweener = gameObject.GetComponentsInChildren<UITweener>();

        foreach (UITweener temp in m_all_tweener)
        {
            if (temp == null)
            {
                continue;
            }
            int index = GetCheckBoxId(temp.gameObject.name, 1);
            temp.delay = index * m_interal_delay + m_waid_seconds;
            temp.onFinished = ChangeBg;
        }
    }

    public void StartPlay()
    {
        foreach (UITweener temp in m_all_tweener)
        {
            if (temp == null)
            {
                continue;
            }
            // There is no index filter here, so every child tween replays, including ones whose
            // name does not end in a digit.
            temp.enabled = true;
            temp.Reset();
            temp.Play(true);
        }
    }

    private void ChangeBg(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }

        int index = GetCheckBoxId(tween.gameObject.name, 1);       
        // The callback fires when the tween ending in 3 finishes. Since each tween has its own
        // delay, tweens with higher indices may still be running.
        if (index == m_max_num - 1)
        {
            if (m_on_finished != null)
            {
                m_on_finished(this);
            }
        }
    }

    /// <summary>
    /// Clones target under parent with target's local scale, the given name and the given position.
    /// The clone stays in the scene even when null is returned for a name shorter than two
    /// characters.
    /// </summary>
    private GameObject AddObj(GameObject parent, GameObject target, Vector3 postion, string name)
    {
        if (target == null || parent == null)
        {
            return null;
        }

        Vector3 target_new = target.transform.localScale;

        GameObject clone = UnityEngine.Object.Instantiate(target) as GameObject;
        clone.layer = parent.layer;
        clone.transform.parent = parent.transform;
        clone.transform.localScale = target_new;
        clone.gameObject.name = name;
        clone.transform.localPosition = postion;
        clone.SetActive(true);
        if (name.Length < 2)
        {
            return null;
        }
        string suffix = name.Substring(name.Length - 2, 2);
        Transform b = clone.transform.Find("Button_level_");
        if (b != null)
        {
            b.gameObject.name = b.gameObject.name + suffix;
        }

        return clone;
    }

    /// <summary>
    /// With length 1 only the last character counts, so a name ending in 12 gives 2.
    /// </summary>
    private int GetCheckBoxId(string check_name, int id_length)
    {
        if (string.IsNullOrEmpty(check_name) || id_length == 0 || check_name.Length < id_length)
        {
            return -1;
        }

        try
        {
            int index = int.Parse(check_name.Substring(check_name.Length - id_length, id_length));
            return index;
        }
        catch (Exception ex)
        {
            Helper.LogError("Cannot Convert  " + check_name + "  " + id_length.ToString() + ex.ToString());
            return -1;
        }
    }

    private void ChagneSprite(Transform root, string path, string pic_name)
    {
        if (root == null)
        {
            return;
        }

        Transform t = root.Find(path);
        if (t == null)
        {
            return;
        }
        UISprite sprite = t.gameObject.GetComponent<UISprite>();

        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = pic_name;
        sprite.MakePixelPerfect();
        sprite.gameObject.SetActive(true);
    }

    private UISprite ChagneSprite(GameObject obj, string pic_name)
    {
        if (obj == null)
        {
            return null;
        }

        UISprite sprite = obj.GetComponent<UISprite>();

        if (sprite == null)
        {
            return sprite;
        }
        sprite.spriteName = pic_name;
        sprite.MakePixelPerfect();
        sprite.gameObject.SetActive(true);
        return sprite;
    }
}
