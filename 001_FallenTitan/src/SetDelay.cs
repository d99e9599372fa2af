/*
 * Staggers and chains the reward tweens under its GameObject. Awake stores the instance in the
 * static m_current and gives every child UITweener a delay from the last two digits of its name.
 * With the defaults, a tween named Item_03 waits 3 × 0.1 + 1.0 = 1.3 seconds. StartPlay(n) replays
 * only tweens whose suffix is at most n. When a tween finishes, ChangeBg clones its Sprite_Bg as a
 * back sprite, loads an icon texture and plays the tween in reverse with new rotation ends. When
 * the tween whose suffix equals n finishes that reverse pass, m_on_finished fires.
 */
using UnityEngine;
using System;
using FallenTitan;
using ZalveFen;

public class SetDelay : MonoBehaviour
{
    public delegate void OnFinished(SetDelay current);

    public static SetDelay m_current;
    public float m_waid_seconds = 1.0f;
    public float m_interal_delay = 0.1f;

    private UITweener[] m_all_tweener;
    private int m_max_num;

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
            int index = GetCheckBoxId(temp.gameObject.name, 2);
            // A name that yields -1 gives a delay of 1.0 − 0.1 = 0.9 seconds with the defaults.
            temp.delay = index * m_interal_delay + m_waid_seconds;
            temp.onFinished = ChangeBg;
        }
    }

    public void StartPlay(int end_num)
    {
        m_max_num = end_num;
        foreach (UITweener temp in m_all_tweener)
        {
            if (temp == null)
            {
                continue;
            }
            int index = GetCheckBoxId(temp.gameObject.name, 2);
            // Tweens left out are not reset. A name that yields -1 passes this test for any
            // end_num of -1 or more.
            if (index <= end_num)
            {
                temp.enabled = true;
                temp.Reset();
                temp.Play(true);
            }
        }
    }

    private void ChangeBg(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }

        GameObject back = AddObj(tween.gameObject, tween.transform.Find("Sprite_Bg").gameObject, Vector3.zero, "back");
        ChagneSprite(back, "award_item_back");
        back.transform.localRotation = new Quaternion(90, 0.01f, 0.01f, 0.01f);
        string path = "icon/" + 109 + ".png";
        if (PakFileManager.getInstance() == null)
        {
            /// error
            return;
        }
        Texture2D tex = PakFileManager.getInstance().getTextureFromPak(path);
        if(tex == null)
        {
            return;
        }
        tween.transform.Find("Texture").GetComponent<UITexture>().mainTexture = tex;

        // Zeroing the delay makes the reverse pass start at once. Switching onFinished makes that
        // pass end in ChangeFinished rather than ChangeBg.
        tween.delay = 0;
        tween.onFinished = ChangeFinished;
        TweenRotation tr = tween as TweenRotation;
        tr.from = new Vector3(180, 0.01f, 0.01f);
        tr.to = new Vector3(90, 0.01f, 0.01f);
        tween.Play(false);
    }

    private void ChangeFinished(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }

        int index = GetCheckBoxId(tween.name, 2);
        if (index == m_max_num)
        {
            if (m_on_finished != null)
            {
                m_on_finished(this);
            }
        }
    }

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
        // The clone is already parented and active at this point, so a name shorter than two
        // characters still leaves it in the scene but returns null.
        if (name.Length < 2)
        {
            return null;
        }
        // The last two characters of the name go onto a child called Button_level_; with the name
        // back used by ChangeBg, that child becomes Button_level_ck.
        string suffix = name.Substring(name.Length - 2, 2);
        Transform b = clone.transform.Find("Button_level_");
        if (b != null)
        {
            b.gameObject.name = b.gameObject.name + suffix;
        }

        return clone;
    }

    /// <summary>
    /// Reads the trailing id_length characters as an integer; Reward_11 with length 2 gives 11.
    /// Empty names, a zero length, names shorter than the length and non-numeric endings all give
    /// -1, and only the parse failure is logged.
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
