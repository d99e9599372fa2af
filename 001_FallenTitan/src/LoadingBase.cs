/*
 * Drives a loading screen: a window with a progress sprite, a background and title texture chosen
 * per dungeon, and rotating tip lines. Subclasses set the UI paths in Init. Callers then use
 * OpenWindow and StartLoading, call UpdateStep every frame, and call GoNextStep once the real load
 * is done. UpdateStep creeps the fill toward 0.85 at a slow speed, and GoNextStep lets it finish.
 * Reaching a fill of 1 runs StopLoading, which calls m_finished only if is_next has been set, and
 * a timer re-rolls the tip text on each tick.
 */
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;

public class LoadingBase
{
    public delegate void OnFinished();

    protected LoadingFactory.LoadingType m_type;
    protected string m_ui_path = string.Empty;
    protected string m_loading_sprite_path = string.Empty;
    /// <summary>
    /// Progress bar sprite, found under m_loading_sprite_path when the window opens. While it is
    /// null, UpdateStep leaves the bar alone and GoNextStep only logs.
    /// </summary>
    private UISprite m_loading_sprite = null;
    /// <summary>
    /// Fill added per second while the bar is at or below Load_Max.
    /// </summary>
    private float m_speed = 0f;

    private string m_tip_path = string.Empty;
    private List<string> m_tip_text = null;
    protected string m_tip_label_path = string.Empty; 
    public GTWindow m_win = null;
    public GTWindowManager.OpenWindowCallback m_open_callback = null;

    public int m_scene_id;
    private string m_bg_path = string.Empty;
    private string m_dungeon_name = string.Empty;

    // 加载状态
    private bool is_start = false;
    /// <summary>
    /// Set by GoNextStep or UpdateStep(float). StopLoading fires m_finished only while this is
    /// true.
    /// </summary>
    private bool is_next = false;
    public string m_scene_name = string.Empty;
    public OnFinished m_finished = null;

    /// <summary>
    /// Example: starting from 0 at StartSpeed 0.2, the bar reaches 0.85 after about 4.25 s;
    /// NextSpeed 0.5 covers the same span in about 1.7 s. Past 0.85 the bar waits for is_next.
    /// </summary>
    private readonly float Load_Max = 0.85f;
    private readonly float StartSpeed = 0.2f;
    private readonly float NextSpeed = 0.5f;

	private Timer m_timer = null;

    public LoadingBase()
    {
    }

    /// <summary>
    /// get loading type
    /// </summary>
    public LoadingFactory.LoadingType LoadingType
    {
        get { return m_type; }
    }

    /// <summary>
    /// 初始化必要的数据 路径和速度等等
    /// </summary>
    public virtual void Init()
    {
        m_speed = StartSpeed;
        m_tip_path = "ui/scene_dungeon_loading/dungeon_loading_tips"; // 加载提示界面所在的位置
        m_bg_path = "Camera/Anchor_center/panel_back/background/Dungeon_Texture";
        m_dungeon_name = "Camera/Anchor_Top/DungeonName";

		// Timer whose tick StartLoading hooks to TimeFinished; UpdateStep advances it.
		m_timer = new Timer(5.0f);
    }

    /// <summary>
    /// 打开加载界面 不同的情况可查看是否需要重载
    /// </summary>
    /// <param name="scene">需要加载window的scene</param>
    public virtual GTWindow OpenWindow(GTScene scene)
    {
        if (scene == null)
        {
            Helper.Log("the current scene is null");
            return null;
        }

        if (string.IsNullOrEmpty(m_ui_path))
        {
            Helper.Log("not override the Init()");
            return null;
        }

        // A window left from an earlier open is closed first, so m_win holds only the new one.
        if(m_win != null)
        {
            GTWindowManager.CloseWindow(ref m_win);
            m_win = null;
        }
        // groupType = 0 使用默认的加载方式
        m_win = GTWindowManager.LoadWindowFromResources(scene, m_ui_path, GTWindow.WindowLayer.Loading, typeof(GTWindow), true);
        if (m_win == null)
        {
            Helper.Log("failed load the " + m_ui_path);
            return null;
        }

        m_win.name = "Loading_UI";

        Transform sub = m_win.transform.Find(m_loading_sprite_path);
        if (sub != null)
        {
            UISprite sprite = sub.GetComponent<UISprite>();
            if (sprite != null)
            {
                m_loading_sprite = sprite;
            }
        }

        // Needs m_win to be set, because ChangeTexture writes into the window's textures. FBId may
        // hold a city id stored by LoadingFactory.CreateLoadingBySceneName.
        ChangeTexture(ChooseFBModel.FBId);

        Helper.SetVisible(m_win.transform, "Camera/Anchor_down/examine", EffectFilter.IsDefanse);

        m_win.Enable(true);

        // 显示加载的信息
        LoadDungeonTips();
        // LoadDungeonTips must run first, because DisplayRandTips indexes m_tip_text.
        DisplayRandTips();
        return m_win;
    }

    /// <summary>
    /// Reads the copyicon and copynameicon columns of the type_copy row whose id is scene_id and
    /// puts them on the background and title textures. An empty column falls back to 9901_1.png or
    /// 9901_2.png. For scene_id 0 or below, only the background default is set and the title path
    /// stays null.
    /// </summary>
    public void ChangeTexture(int scene_id)
    {
        m_scene_id = scene_id;

        string bg_path = null;
        string title_path = null;

        localItem m_item = null;

        if (scene_id > 0)
        {
            string sql = "select * from type_copy where id = " + scene_id;
			bg_path = Helper.readLocalTableToStr(sql, ref m_item, "copyicon");
            bg_path = string.IsNullOrEmpty(bg_path) ? "9901_1.png" : bg_path;

			title_path = Helper.readLocalTableToStr(sql, ref m_item, "copynameicon");
            title_path = string.IsNullOrEmpty(title_path) ? "9901_2.png" : title_path;
        }
        else
        {
            // 默认资源
            bg_path = "9901_1.png";
        }

        Helper.ChangeTexture(m_win.transform, m_dungeon_name, title_path);
        Helper.ChangeTexture(m_win.transform, m_bg_path, bg_path);

        // m_item is filled through the ref reads above and closed once both columns have been
        // read.
        if (m_item != null)
        {
			m_item.close();
        }
    }

    /// <summary>
    /// 开始加载的时候 一般的步骤
    /// </summary>
    public virtual void StartLoading()
    {
        is_start = true;
        // Resets the speed so a reused instance starts slow again.
        m_speed = StartSpeed;

		if (m_timer != null)
		{
			m_timer.Start();
			m_timer.tick += TimeFinished;
		}
    }

    /// <summary>
    /// 加载完成 一般的步骤
    /// </summary>
    public void StopLoading()
    {
        if (m_finished != null && is_next)
        {
            m_finished();
        }
        is_start = false;
        is_next = false;
        m_speed = StartSpeed;
    }

    /// <summary>
    /// 显示下一步的动画
    /// </summary>
    public virtual void GoNextStep()
    {
        if (m_loading_sprite == null)
        {
            Helper.Log("cannot find the loading sprite");
            return;
        }

        // Below 0.85 the bar speeds up to NextSpeed. At or above it the speed drops to 0, and the
        // is_next branch of UpdateStep finishes the bar instead.
        if (m_loading_sprite.fillAmount < Load_Max)
        {
            m_speed = NextSpeed;
        }
        else
        {
            m_speed = 0;
        }

        is_next = true;
    }

    /// <summary>
    /// 根据需要设定每帧的效果
    /// </summary>
    public virtual void UpdateStep()
    {
        if (m_loading_sprite != null && is_start)
        {
            // loading
            if (m_loading_sprite.fillAmount <= Load_Max)
            {
                // Speed times frame time, so the rate is per second rather than per frame.
                m_loading_sprite.fillAmount += m_speed * Time.deltaTime;
            }
            else
            {
                // next
                if (is_next)
                {
                    // Past 0.85 with is_next set, each frame adds a flat 0.5, so the bar hits 1
                    // within two frames (for example 0.86 becomes 1.36) and StopLoading runs
                    // below.
                    m_loading_sprite.fillAmount += NextSpeed;
                }
            }

            if (m_loading_sprite.fillAmount >= 1)
            {
                StopLoading();
            }
        }

		// 让该界面更新时间
		if (m_timer != null)
		{
			// Advanced whether or not loading has started, so tips keep rotating while the window
			// is up.
			m_timer.Update();
		}
    }
	
	/// <summary>
	/// Tick handler: shows a new random tip and restarts the timer so the next tick comes one
	/// interval later.
	/// </summary>
	private void TimeFinished()
	{
		DisplayRandTips();
		if (m_timer != null)
		{
			m_timer.Restart();
		}
	}
    /// <summary>
    /// 根据需要设定传进的值
    /// </summary>
    /// <param name="factor">值为 from 0 to 1</param>
    public virtual void UpdateStep(float factor)
    {
        // A factor outside [0, 1) counts as done: is_next is forced so that StopLoading fires
        // m_finished. The fill is still written below, so a factor of 1 leaves a full bar.
        if (factor < 0 || factor >= 1)
        {
            is_next = true;
            StopLoading();
        }

        if (m_win != null)
        {
            // Looked up on every call instead of using m_loading_sprite, so this also works for
            // subclasses whose OpenWindow never caches the sprite.
            Transform sub = m_win.transform.Find(m_loading_sprite_path);
            if (sub != null)
            {
                UISprite sprite = sub.GetComponent<UISprite>();
                if (sprite != null)
                {
                    sprite.fillAmount = factor;
                }
            }
        }
        else {
            // With no window, any factor ends the load.
            is_next = true;
            StopLoading();
        }
    }

    /// <summary>
    /// 加载副本的tips
    /// </summary>
    protected void LoadDungeonTips()
    {
        // 检查是否override Init()
        if (string.IsNullOrEmpty(m_tip_path))
        {
            Helper.Log("not Init()");
        }
        TextAsset text = Resources.Load(m_tip_path) as TextAsset;
        if (text == null)
        {
            Helper.Log("failed load the" + m_tip_path);
            return;
        }
        // With the next line, both CRLF and LF endings end up as '\r'. For example "a\r\nb"
        // becomes "a\r\rb", and the empty piece between the two '\r' is skipped below.
        string string_text = text.text.Replace("\r\n", "\r");  
        string_text = text.text.Replace("\n", "\r");  
        string[] split = string_text.Split('\r');

        // Rebuilt on each call, replacing any earlier list.
        m_tip_text = new List<string>();
        foreach (string item in split)
        {
            if (string.IsNullOrEmpty(item))
            {
                continue;
            }

            m_tip_text.Add(item);
        }
    }
    
    /// <summary>
    /// 随机显示 加载界面提示语
    /// </summary>
    protected void DisplayRandTips()
    {
        // 每过固定时间 重新ui更新提示语
        if (m_tip_text.Count == 0 || m_win == null)
        {
            return;
        }

        string prompt = "[-]" + Localization.Localize("color 5") + Localization.Localize("Dungeon_Loading 0") + "[-]";
        // Random.Range with ints excludes the upper bound, so with 3 tips the index is 0, 1 or 2.
        // Each tip follows a prefix of two localized strings.
        string tip = prompt + m_tip_text[Random.Range(0, m_tip_text.Count)];
        LoadingFactory.GetInstance().ChangeLabeText(m_win.transform, m_tip_label_path, tip);
    }
}
