/// <summary>
/// Counts down once per second on a UILabel, showing an optional day prefix and
/// hours:minutes:seconds, then removes itself.
/// </summary>
public class UI_TimeCountDown : UnityEngine.MonoBehaviour
{
    public UILabel label;

    int startTime;

    int endTime;

    /// <summary>
    /// Localized day unit shared by every instance and loaded on first need.
    /// </summary>
    static string dayStr;

    /// <summary>
    /// 初始化时间倒数
    /// uilabel为显示时间的标签
    /// </summary>
    public void InitTimer(int startTime, int endTime, UILabel label)
    {
        this.startTime = startTime;
        this.endTime = endTime;
        this.label = label;
        if (this.label != null)
        {
            // The first tick runs immediately and then once per second; without a label no timer
            // starts.
            InvokeRepeating("StartTimer", 0, 1);
        }
    }

    /// <summary>
    /// 开始计时
    /// </summary>
    void StartTimer()
    {
        if (label == null)
        {
            DestroyTimeCountDown();
            return;
        }

        int time = endTime - startTime;
        if (time > 0)
        {
            System.TimeSpan ts = MathOperation.SecondToTime(time);
            string daysStr = string.Empty;
            if (ts.Days > 0)
            {
                if (string.IsNullOrEmpty(dayStr))
                {
                    dayStr = Localization.Localize("god");
                }
                daysStr = string.Join(string.Empty, new string[] { ts.Days.ToString(), dayStr, "  " });
            }
            if (label != null)
            {
                label.text = string.Join(string.Empty, new string[] { daysStr, MathOperation.CalculateTime(ts.Hours), ":", MathOperation.CalculateTime(ts.Minutes), ":", MathOperation.CalculateTime(ts.Seconds) });
            }
            // Lowering endTime cuts the remaining time by one per tick while startTime stays
            // fixed.
            --endTime;
        }
        else
        {
            label.text = "00:00:00";
            DestroyTimeCountDown();
        }
    }

    /// <summary>
    /// 销毁倒数
    /// </summary>
    void DestroyTimeCountDown()
    {
        CancelInvoke("StartTimer");
        // Removes only this component, not its GameObject.
        UnityEngine.Object.Destroy(this);
    }
}
