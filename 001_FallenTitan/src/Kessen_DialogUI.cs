/*
 * Fills the kessen result panel from the fight results stored in Kessen_Manage. Start plays the
 * open sound, resolves child widgets with InSearch_Object, and then calls UpdateFightInfo. That
 * order matters because UpdateFightInfo uses the fields the search sets. For each stored result,
 * UpdateFightInfo switches between the win and close sections and moves the table. It then starts
 * coroutines that reveal the win rate, damage, hit and combo digits one at a time, and it ticks a
 * timer label up to the battle time through StartTimeAdd. After 45 s, ReturnTocity hides the
 * panel, clears the top-fight flag, returns to the city and closes the window.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class Kessen_DialogUI : MonoBehaviour
{
    private GameObject double_label;
    private GameObject hurt_label;
    private UILabel militer_label;
    private GameObject hitnum_label;
    private UILabel Role_name;
    private UISprite Role;
    private Transform roleinfo;
    private Transform center_panel;
    private Transform Close;
    private Transform Win;
    private Transform item1;
    private UILabel label1;
    private Transform icon_0;
    private Transform icon_1;
    private GameObject tabel;
    private UISprite m_SpriteHundred;

    /// <summary>
    /// Seconds currently shown on the timer label. StartTimeAdd raises it by one per tick until it
    /// reaches usedtime.
    /// </summary>
    private int timee;
    /// <summary>
    /// Target number of seconds for the timer, copied from the result's m_beattletime.
    /// </summary>
    private int usedtime;

    void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        timee = 0;
        usedtime = 0;
        InSearch_Object();
        UpdateFightInfo(FTPlayerLocal.roleInfo);
    }

    /// <summary>
    /// Caches widgets by path. When center_panel is missing it returns early and leaves every field
    /// null. Every other lookup is optional except roleinfo, item1 and tabel, whose children are
    /// searched without a null check, so those three must exist.
    /// </summary>
    void InSearch_Object()
    {
        Transform child = transform.Find("Camera/Panel/Anchor/center_Panel");
        if (child != null)
        {
            center_panel = child;
        }

        if (center_panel == null)
        {
            return;
        }

        child = center_panel.transform.Find("Close");
        if (child != null)
        {
            Close = child;
        }

        child = center_panel.transform.Find("Win");
        if (child != null)
        {
            Win = child;
        }

        child = center_panel.transform.Find("Right_info/Roleinfo");
        if (child != null)
        {
            roleinfo = child;
        }

        // roleinfo is used without a check here, so Right_info/Roleinfo must exist under
        // center_panel.
        child = roleinfo.transform.Find("Statistics_militer/double_hit/tabel_label");
        if (child != null)
        {
            double_label = child.gameObject;
        }

        child = roleinfo.transform.Find("Statistics_militer/hurt_total/tabel_label");
        if (child != null)
        {
            hurt_label = child.gameObject;
        }

        child = roleinfo.transform.Find("Statistics_militer/hit_num/tabel_label");
        if (child != null)
        {
            hitnum_label = child.gameObject;
        }

        child = roleinfo.transform.Find("Statistics_militer/militer_time/Label_value");
        if (child != null)
        {
            militer_label = child.GetComponent<UILabel>();
        }

        child = center_panel.transform.Find("Left_info/Role/Label_name");
        if (child != null)
        {
            Role_name = child.GetComponent<UILabel>();
        }

        child = center_panel.transform.Find("Left_info/Role/Role_image_win/Role");
        if (child != null)
        {
            Role = child.GetComponent<UISprite>();
        }

        child = center_panel.transform.Find("Win/item1");
        if (child != null)
        {
            item1 = child;
        }

        child = item1.transform.Find("icon");
        if (child != null)
        {
            icon_1 = child;
        }

        child = item1.transform.Find("Label");
        if (child != null)
        {
            label1 = child.GetComponent<UILabel>();
        }

        child = center_panel.transform.Find("Win/item0/icon");
        if (child != null)
        {
            icon_0 = child;
        }

        child = center_panel.transform.Find("tabel");
        if (child != null)
        {
            tabel = child.gameObject;
        }

        child = tabel.transform.Find("Sprite4");
        if (child != null)
        {
            m_SpriteHundred = child.GetComponent<UISprite>();
        }
    }


    /// <summary>
    /// Reached through Invoke 45 s after UpdateFightInfo. It hides Camera/Panel first, then clears
    /// is_Topright_Fb before ReturnCity(false), and finally closes the enclosing GTWindow if one is
    /// found.
    /// </summary>
    void ReturnTocity()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        GameObject closescene = transform.Find("Camera/Panel").gameObject;
        if (closescene != null)
        {
            closescene.gameObject.SetActive(false);
        }

        TopFightManage.GetInterface().is_Topright_Fb = false;
        FTCharacterManager.GetManager().ReturnCity(false);
        GTWindow pWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (pWindow != null)
        {
            GTWindowManager.CloseWindow(ref pWindow);
        }
    }

    /// <summary>
    /// Shows num as digit sprites taken from the children of obj, in GetComponentsInChildren order.
    /// For a two-digit number the third sprite is hidden, and for a one-digit number the second and
    /// third are hidden.
    /// </summary>
    IEnumerator ChangeNumberSprite(int num, GameObject obj)
    {
        if (obj != null)
        {
            UISprite[] m_spr = obj.transform.GetComponentsInChildren<UISprite>();
            if (m_spr != null)
            {
                if (num < 100 && num >= 10)
                {
                    for (int m = 0; m < m_spr.Length; m++)
                    {
                        if (m == 2)
                        {
                            m_spr[m].gameObject.SetActive(false);
                        }
                    }
                }
                else if (num < 10)
                {
                    for (int m = 0; m < m_spr.Length; m++)
                    {
                        if (m == 1 || m == 2)
                        {
                            m_spr[m].gameObject.SetActive(false);
                        }
                    }
                }
                // Asks the UITable to lay out again once the unused digit sprites are hidden.
                tabel.gameObject.GetComponent<UITable>().repositionNow = true;
                string _Num = num.ToString();
                yield return new WaitForSeconds(0.1f);
                m_SpriteHundred.enabled = true;
                // Digits are filled from last to first, and each one dips 8 units for 0.1 s before
                // returning. For num 75, index 2 is hidden, then m_spr[1] becomes "ra_5" and
                // m_spr[0] becomes "ra_7".
                for (int i = _Num.Length; i > 0; --i)
                {
                    yield return new WaitForSeconds(0.02f);
                    m_spr[i - 1].spriteName = "ra_" + _Num.Substring(i - 1, 1);
                    m_spr[i - 1].MakePixelPerfect();
                    m_spr[i - 1].enabled = true; 
                    m_spr[i - 1].transform.localPosition += new Vector3(0, -8, 0);
                    yield return new WaitForSeconds(0.1f);
                    //把上面的标签回归原始位置
                    m_spr[i - 1].transform.localPosition += new Vector3(0, 8, 0);
                    yield return new WaitForSeconds(0.1f);
                }                	
            }
        }
    }

    /// <summary>
    /// GetAllRoleInfo returns null when no result is stored, so a result must be stored before this
    /// runs. SeverRoleInfo clears the dictionary before adding, so the loop normally sees at most
    /// one entry.
    /// </summary>
    void UpdateFightInfo(Role_BaseInfo info)
    {
        var RInfo = Kessen_Manage.GetInstance().GetAllRoleInfo();
        foreach (var kv in RInfo)
        {
            if (kv.Value.m_result == true)
            {
                // The table sits at x 68 on a win and at x 220 on a loss, with the same y in both
                // cases.
                tabel.transform.localPosition = new Vector3(68f, 105f, 0.0f);
                // A win that is not the first hides the second reward item. A first win whose
                // second object id is zero or less shows "00" in its label.
                if (!kv.Value.m_isfirstwin)
                {
                    item1.gameObject.SetActive(false);
                }
                else
                {
                    if (kv.Value.m_object2id<= 0)
                    {                      
                        label1.text = "00";
                    }
                }
                // Both icons are set even when item1 is hidden.
                FTFunctionClass.ChangeTexture(icon_0, kv.Value.m_object1id);
                FTFunctionClass.ChangeTexture(icon_1, kv.Value.m_object2id);
                Win.gameObject.SetActive(true);
                Close.gameObject.SetActive(false);
            }
            else
            {
                tabel.transform.localPosition = new Vector3(220.0f, 105.0f, 0.0f);
                Close.gameObject.SetActive(true);
                Win.gameObject.SetActive(false);
            }
            tabel.gameObject.SetActive(true);
            // The four reveal coroutines run in parallel and are not awaited, so all the numbers
            // animate together.
            StartCoroutine(ChangeNumberSprite(kv.Value.m_winrate, tabel));
            StartCoroutine(ChangeTotaldamageLabel(kv.Value.m_hurtvalue, hurt_label));
            StartCoroutine(ChangeTotaldamageLabel(kv.Value.m_beattcktime, hitnum_label));
            StartCoroutine(ChangeTotaldamageLabel(kv.Value.m_combotime, double_label));
            usedtime = kv.Value.m_beattletime;
            militer_label.gameObject.SetActive(true);
            // The timer ticks every 0.015 s and adds one second per tick. A 90 s battle therefore
            // finishes counting in about 1.35 s.
            InvokeRepeating("StartTimeAdd", 0.015f, 0.015f);
        }

        Role_name.text = info.m_Name;
        Role.spriteName = "first_" + info.m_profession;
        // Scheduled whatever the outcome, so the panel returns to the city 45 s after opening.
        Invoke("ReturnTocity", 45.0f);
    }

    /// <summary>
    /// Counts timee up to usedtime and cancels itself once the two are equal. The label is still
    /// written on that last tick.
    /// </summary>
    void StartTimeAdd()
    {
        if (timee < usedtime)
        {
            timee++;
        }
        else
        {
            CancelInvoke("StartTimeAdd");
        }
        // Formats the value as zero-padded minutes and seconds. For example, timee 75 gives
        // "01:15" and 605 gives "10:05". Minutes are not capped, so 6000 gives "100:00".
        int minutes = timee / 60;
        int seconds = timee % 60;
        if (minutes < 10)
        {
            militer_label.text = "0" + minutes;
        }
        else
        {
            militer_label.text = minutes + "";
        }
        if (seconds < 10)
        {
            militer_label.text += ":0" + seconds.ToString();
        }
        else
        {
            militer_label.text += ":" + seconds.ToString();
        }
    }

    /// <summary>
    /// Works like ChangeNumberSprite but uses labels, and each digit rises 8 units before
    /// returning. Digits are written from last to first into the labels found under obj, so obj
    /// needs at least as many labels as num has characters.
    /// </summary>
    IEnumerator ChangeNumberLabel(int num, GameObject obj, UILabel[] tupleLabel)
    {
        if (obj != null || tupleLabel != null)
        {
            // The tupleLabel argument is replaced by the labels found under obj.
            tupleLabel = obj.transform.GetComponentsInChildren<UILabel>();
            if (tupleLabel != null)
            {
                string _Num = num.ToString();
                yield return new WaitForSeconds(0.1f);
                for (int i = _Num.Length; i > 0; --i)
                {
                    yield return new WaitForSeconds(0.02f);
                    tupleLabel[i - 1].text = _Num.Substring(i - 1, 1);
                    tupleLabel[i - 1].enabled = true;                    
                    tupleLabel[i - 1].transform.localPosition += new Vector3(0, 8, 0);
                    yield return new WaitForSeconds(0.1f);
                    //把上面的标签回归原始位置
                    tupleLabel[i - 1].transform.localPosition += new Vector3(0, -8, 0);
                    yield return new WaitForSeconds(0.1f);
                }
            }
        }
    }

    /// <summary>
    /// Reveals num by cloning the child "Labe0" once per character, left to right. The template
    /// itself is left unchanged.
    /// </summary>
    IEnumerator ChangeTotaldamageLabel(int num, GameObject obj)
    {
        if (obj != null)
        {
            Transform numLablObj = obj.transform.Find("Labe0");
            UILabel numLabel = null;
            if (numLablObj != null)
            {
                string _Num = num.ToString();
                yield return new WaitForSeconds(0.1f);
                for (int i = 0; i < _Num.Length; ++i)
                {
                    // Clones are named after the template with a one-based suffix, so 305 produces
                    // Labe0_1, Labe0_2 and Labe0_3.
                    Transform newObj = MathOperation.Clone(numLablObj, string.Join(string.Empty, new string[] { numLablObj.name, "_" + (i + 1).ToString() })).transform;
                    yield return new WaitForSeconds(0.02f);
                    newObj.gameObject.SetActive(true);                      
                    numLabel = newObj.GetComponent<UILabel>();
                    if (numLabel != null)
                    {
                        numLabel.text = _Num.Substring(i, 1);
                        numLabel.enabled = true; 
                        // Each clone shifts 10 units right per index and rises 8 units for 0.1 s
                        // before dropping back. For 305, the digits "3", "0" and "5" end up at
                        // offsets 0, 10 and 20.
                        numLabel.transform.localPosition += new Vector3(10 * i, 8, 0);
                        yield return new WaitForSeconds(0.1f);
                        //把上面的标签回归原始位置
                        numLabel.transform.localPosition += new Vector3(0, -8, 0);
                        yield return new WaitForSeconds(0.1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets a fill bar to exp / expUp. For example, 30 of 120 gives 0.25. Ratios above 1 are
    /// clamped to 1, which includes a positive exp over a zero expUp.
    /// </summary>
    void UpdateSprite(UISprite sprite, long exp, long expUp)
    {
        if (sprite == null)
        {
            return;
        }
        float fillAmount = (float)exp / expUp;
        if (fillAmount > 1.0f)
        {
            sprite.fillAmount = 1.0f;
            return;
        }

        // An exact zero is shown as a 0.02 sliver rather than an empty bar.
        if (fillAmount == 0.0f)
        {
            sprite.fillAmount = 0.02f;
            return;
        }
        sprite.fillAmount = fillAmount;
    }

    /// <summary>
    /// Plays the close sound and closes the nearest enclosing GTWindow, if there is one.
    /// </summary>
    void CloseWindow(GameObject obj) 
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindow pWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (pWindow != null) 
        {
            GTWindowManager.CloseWindow(ref pWindow);
        }
    }
}
