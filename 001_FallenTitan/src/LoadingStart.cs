/*
 * Start-up splash that bypasses the window manager. StartLoading instantiates the prefab under the
 * scene manager, picks the sprite named after the listed resolution whose pixel area best matches
 * the screen, and readies an alpha tween. GoNextStep plays that tween. When it ends, the splash is
 * destroyed and, if the current scene is FTSceneNewLogin, LoginRequestPackUrl is called. The
 * per-frame and factor updates do nothing and OpenWindow returns null, so m_win stays unset.
 */
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class LoadingStart : LoadingBase
{
    /// <summary>
    /// Width and height pairs laid out flat: entry i is a width and entry i + 1 is its height.
    /// </summary>
    private int[] m_all_screen_size =
    {
        480, 800,
        480, 854,
        540, 960,
        600, 1024,
        720, 1280,
        800, 480,
        800, 1280,
        854, 480,
        960, 540,
        1024, 600,
        1280, 720,
        1280, 800,
        640, 960,
        640, 1136,
        768, 1024,
        960, 640,
        1024, 768,
        1136, 640,
        1536, 2048,
        2048, 1536,
    };

    struct ScreenResult
    {
        /// <summary>
        /// percent is the candidate's area over the screen's area; step is the index of the
        /// candidate's width in m_all_screen_size.
        /// </summary>
        public float percent;
        public int step;
        public int width;
        public int height;
    }

    private GameObject m_teamtop3 = null;
    private TweenAlpha m_tween = null;
    public LoadingStart()
    {
        m_type = LoadingFactory.LoadingType.StartType;
        Init();
    }

    // 初始化的数据
    public override void Init()
    {
        base.Init();
        m_ui_path = "ui/scene_dungeon_loading/ui";
    }

    private string ComputeTeamtop3Name()
    {
        StringBuilder str = new StringBuilder();
        int screen = 0;
        float percent = 0;
        
        List<ScreenResult> result = new List<ScreenResult>();
        for (int i = 0, size = m_all_screen_size.Length; i < size; i += 2)
        {
            screen = m_all_screen_size[i] * m_all_screen_size[i + 1];
            percent = (float)(screen) / (Screen.width * Screen.height);
            // Keeps candidates within 10% of the screen's pixel area. Example: on a 1280x720
            // screen, 1280x720 and 720x1280 both give 1.0, while 1280x800 gives about 1.11 and is
            // dropped.
            if (Mathf.Abs(percent - 1) <= 0.1f)
            {
                ScreenResult temp;
                temp.step = i;
                temp.width = m_all_screen_size[i];
                temp.height = m_all_screen_size[i + 1];
                temp.percent = percent;
                result.Add(temp);
            }
        }

        // The sort puts the best match last.
        result.Sort(ComparePercent);

        if (result.Count > 0)
        {
            int step = result[result.Count - 1].step;
            str.Append(m_all_screen_size[step]);
            str.Append("x");
            str.Append(m_all_screen_size[step + 1]);
            return str.ToString();

        }
        // Used when no candidate comes within 10%.
        return "2048x1536";
    }

    /// <summary>
    /// Returns 1 when last is closer to a ratio of 1 than next, so closer entries sort later. For
    /// equal percents, the width closer to Screen.width sorts later, so on a 1280x720 screen
    /// 1280x720 beats 720x1280 and the name is "1280x720".
    /// </summary>
    private int ComparePercent(ScreenResult last, ScreenResult next)
    {
        if (Mathf.Abs(last.percent - 1) < Mathf.Abs(next.percent - 1))
        {
            return 1;
        }
        else if (last.percent == next.percent)
        {
            if (Mathf.Abs(last.width - Screen.width) < Mathf.Abs(next.width - Screen.width))
            {
                return 1;
            }
            else if (Mathf.Abs(last.width - Screen.width) == Mathf.Abs(next.width - Screen.width))
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        return -1;
    }
    
    private void TweenFinished(UITweener tween)
    {
        GameObject.Destroy(m_teamtop3);

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (scene != null && scene.name.CompareTo("FTSceneNewLogin") == 0)
        {
            FTSceneNewLogin login = scene as FTSceneNewLogin;
            login.LoginRequestPackUrl();
        }
    }
    /// <summary>
    /// 开始加载的时候 一般的步骤
    /// </summary>
    public override void StartLoading()
    {
        Object resource = Resources.Load(m_ui_path);
        if (resource != null)
        {
            m_teamtop3 = Object.Instantiate(resource) as GameObject;
            m_teamtop3.transform.parent = FTSceneManager.GetManager().transform;
            // Placed at z -1000 relative to the scene manager.
            m_teamtop3.transform.localPosition = new Vector3(0, 0, -1000);
            Transform tempTransform = m_teamtop3.transform.FindChild("Camera/panel_back/Anchor_center/Sprite (Teamtop3)");

            if (tempTransform != null)
            {
                //遍历屏幕分辨率，显示对应的图片
                Helper.ChangeSprite(tempTransform.gameObject, ComputeTeamtop3Name());
                //渐变结束通知、且开启下一及时机的文件下载
                m_tween = tempTransform.GetComponent<TweenAlpha>();
                if (m_tween != null)
                {
                    // The fade only starts when GoNextStep plays it; its end runs TweenFinished.
                    m_tween.to = 1;
                    m_tween.onFinished = TweenFinished;
                }
            }

            tempTransform = m_teamtop3.transform.FindChild("Camera");

            if (tempTransform != null)
            {
                // Depth 501 draws this camera after cameras of lower depth. The orthographic size
                // follows the inverse of FTSceneManager.screenScale.
                tempTransform.camera.depth = 501;
                tempTransform.camera.orthographicSize = 1 / FTSceneManager.screenScale;
            }
        }
    }

    public override void UpdateStep()
    {
    }

    /// <summary>
    /// 根据需要设定传进的值
    /// </summary>
    /// <param name="factor">值为 from 0 to 1</param>
    public override void UpdateStep(float factor)
    {

    }

    /// <summary>
    /// 重载 修改某些在window上进行的操作
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public override GTWindow OpenWindow(GTScene scene)
    {
        return null;
    }

    public override void GoNextStep()
    {
        if (null != m_tween)
        {
            m_tween.Play(true);
        }
    }
}
