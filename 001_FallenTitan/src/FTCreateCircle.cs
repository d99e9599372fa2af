using UnityEngine;
using System.Collections;

/// <summary> FTCreateCircle  a circle load circle </summary>
public class FTCreateCircle : MonoBehaviour 
{
    /// <summary>.It is the public atlas ui atlas </summary>
    public UIAtlas public_atlas;
    /// <summary> Avoid repeat create circle,Set true  Reset</summary>
    public bool Reset = false;
    /// <summary> Remeber Finished Callback</summary>
    public FTCreateCircle.OnFinished m_on_finished;


    /// <summary> Remeber transform circle  </summary>
    Transform m_circle;
    /// <summary> The center postion for circle  </summary>
    public Vector3 m_center_pos = Vector3.zero;
    /// <summary> Remeber Bar totals </summary>
    int m_bar_nums;
    /// <summary> Remeber circle with  </summary>
    public float m_radius;
    /// <summary> Remeber Loading intervals  seconds </summary>
    public float m_interval_seconds  = 0.2f;
    /// <summary> Approximate value of pi </summary>
    private readonly float pi = 3.14f;
    /// <summary> Remeber angle between  </summary>
    private readonly float Interval_Angle = 30;
    /// <summary> Remeber Judege circle  is Finished </summary>
    bool m_is_finished = true;
    /// <summary> circle a instance </summary>
    public static FTCreateCircle current;


    /// <summary> Called when delegate Finished </summary>
    public delegate void OnFinished(GameObject obj);


    /// <summary> Called when circle  is awake </summary>
    void Awake()
    {
        m_circle =  transform;
        // 360 / 30 gives 12 bars; the loops use <=, so 13 bar positions are made.
        m_bar_nums = 360 / (int)Interval_Angle;
        CreateCircle();
        current = this;
    }

     /// <summary> Called when draw circle </summary>
    void CreateCircle()
    {
        if(null == m_circle)
        {
            return;
        }

        Vector3 target_pos = m_center_pos;
        float total_angle = 0 ;
        // Bar 12 lands at 360 degrees, on the same spot as bar 0.
        for(int which_bar = 0; which_bar <= m_bar_nums; which_bar++)
        {
            total_angle = which_bar * Interval_Angle;
            float radian = ComputRadian(total_angle);
            // Sine for x and cosine for y place bar 0 at the top and go clockwise.
            float x = m_center_pos.x + Mathf.Sin(radian) * m_radius;
            float y = m_center_pos.y + Mathf.Cos(radian) * m_radius;
            target_pos = new Vector3(x, y, 0);
            string str = "bar";
            AddStrNull(ref str, which_bar);
            CreateSprite(m_circle, target_pos, str, total_angle);
        }
    }

    /// <summary> Resst circle is visible </summary>
    /// <param name="is_visable"> is_visable Yes or not visible  </param>
    /// <returns> none </returns>
    void ShowCircle(bool is_visable)
    {
        if (null == m_circle)
        {
            return;
        }

        for (int which_bar = 0; which_bar <= m_bar_nums; which_bar++)
        {
            string str = "bar";
            AddStrNull(ref str, which_bar);
            Transform bar = base.transform.Find(str);
            if (null != bar)
            {
                bar.gameObject.SetActive(is_visable);
            }
        }
    }

    /// <summary> Calculated angle to angular adn </summary>
    /// <param name="angle"> angle angle value </param>
    /// <returns> float return a math angle </returns>
    float ComputRadian(float angle)
    {
        // Uses 3.14 as pi, so each bar is slightly short of its nominal angle.
        return (angle / 180) * pi; 
    }


    /// <summary> Create a sprite with bar </summary>
    /// <param name="parent"> parent Parent transform </param>
    /// <param name="postion"> postion for circle </param>
    /// <param name="name"> name the bar name </param>
    /// <param name="angle"> angle the bar angle </param>
    /// <returns> none </returns>
    void CreateSprite(Transform parent, Vector3 postion, string name, float angle )
    {
        if(null == public_atlas || null == parent)
        {
            return;
        }
        GameObject obj = new GameObject(name);
        obj.layer = gameObject.layer;
        // Bars start hidden; ResetCircle shows them.
        obj.SetActive(false);
        UISprite sprite = obj.AddComponent<UISprite>();
        sprite.atlas = public_atlas;
        // The sprite name must exist in the given atlas.
        sprite.spriteName = "1_0000_-----9------8";
        obj.transform.parent = parent;
        obj.transform.RotateAround(m_center_pos, Vector3.back, angle);
        obj.transform.localPosition = postion;
        sprite.MakePixelPerfect();
    }

    /// <summary> begin to show circle </summary>
    /// <returns> none </returns>
    IEnumerator BebinCircle()
    {
        m_is_finished = false;
        int which_bar = 0;
        Transform find = null;
        // The post-increment starts the lookup at bar01 and goes up to bar13; bar00 is never
        // greyed, and bar13 is never created.
        while (which_bar++ <= m_bar_nums)
        {
            string str_name = "bar";
            AddStrNull(ref str_name, which_bar);
            find = m_circle.Find(str_name);
            if(null != find)
            {
                UISprite sprite = find.GetComponent<UISprite>();
                sprite.color = Color.gray;
            }
            // One bar greys every interval; with the defaults the sweep takes 13 * 0.2 = 2.6
            // seconds.
            yield return new WaitForSeconds(m_interval_seconds);
        }
        m_is_finished = true;
        if (null != m_on_finished)  
        {  
            m_on_finished(this.gameObject);  
        }  
    }


    /// <summary> Reset all bar to white color </summary>
    /// <returns> none </returns>
    void InitCircle()
    {
        if (null == m_circle)
        {
            return;
        }

        int which_bar = 0 ;
        Transform find = null;
        while (which_bar++ <= m_bar_nums)
        {
            string str = "bar";
            AddStrNull(ref str, which_bar);
            find = m_circle.Find(str);
            if (null != find)
            {
                UISprite sprite = find.GetComponent<UISprite>();
                sprite.color = Color.white;
            }
        }
    }

    /// <summary> It is a outer entry. Reset evening circle </summary>
    /// <returns> none </returns>
    public void ResetCircle()
    {
        InitCircle();
        ShowCircle(true);
        StartCoroutine(BebinCircle());
        // While Reset stays true, Update restarts the sweep each time one finishes, so the
        // indicator loops until StopCircle.
        Reset = true;
    }

    /// <summary> Stop circle evening effect  </summary>
    /// <returns> none </returns>
    public void StopCircle()
    {
        InitCircle();
        ShowCircle(false);
        Reset = false;
    }

    /// <summary> Increased string zreo </summary>
    /// <param name="str"> str the bar name </param>
    /// <param name="count"> count use the count judge add zreo </param>
    /// <returns> none </returns>
    void AddStrNull(ref string str, int count)
    {
        // Zero-pads to two digits, e.g. 5 becomes "bar05" and 12 becomes "bar12".
        if (count < 10)
        {
            str = str + "0" + count;
        }
        else
        {
            str = str + count;
        }
    }

    /// <summary> Called frame after frame </summary>
    /// <returns> none </returns>
    void Update()
    {
        if(Reset && m_is_finished)
        {
            ResetCircle();
        }
    }
}
