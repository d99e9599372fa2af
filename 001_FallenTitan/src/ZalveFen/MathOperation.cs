using System;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// 公共运算: cloning of UI templates, time and date arithmetic, and string measures used by the
    /// windows.
    /// </summary>
    public class MathOperation
    {
        #region 克隆

        /// <summary>
        /// Copies the template beside itself (same parent and local placement) under a new name;
        /// the copy is shown even when the template is hidden.
        /// </summary>
        public static GameObject Clone(Transform template, string name)
        {
            return Clone(template, template.parent, name);
        }

        public static GameObject Clone(GameObject template, string name)
        {
            return Clone(template.transform, name);
        }

        /// <summary>
        /// Copies the template under another parent, keeping its name and local placement.
        /// </summary>
        public static GameObject Clone(Transform template, Transform parent)
        {
            return Clone(template, parent, template.name);
        }

        public static GameObject Clone(GameObject template, Transform parent)
        {
            return Clone(template.transform, parent);
        }

        public static GameObject Clone(Transform template, GameObject parent)
        {
            return Clone(template, parent.transform);
        }

        /// <summary>
        /// Lays out count copies of the template in a grid beside it, columns per row, each step
        /// moving spaceX right and each row spaceY up. The copies are named template name + 1..count
        /// (e.g. "item1", "item2"); the template itself stays as it was.
        /// </summary>
        public static void Clone(Transform template, int columns, float spaceX, float spaceY, int count)
        {
            if (template == null || columns <= 0)
            {
                return;
            }
            for (int i = 0; i < count; i++)
            {
                GameObject go = Clone(template, template.parent, template.name + (i + 1));
                go.transform.localPosition = template.localPosition + new Vector3((i % columns) * spaceX, (i / columns) * spaceY, 0f);
            }
        }

        private static GameObject Clone(Transform template, Transform parent, string name)
        {
            GameObject go = UnityEngine.Object.Instantiate(template.gameObject) as GameObject;
            go.name = name;
            go.transform.parent = parent;
            go.transform.localPosition = template.localPosition;
            go.transform.localRotation = template.localRotation;
            go.transform.localScale = template.localScale;
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// Destroys the copies that Clone made of the template (template name + 1..count).
        /// </summary>
        public static void DestroyClone(Transform template, int count)
        {
            if (template == null || template.parent == null)
            {
                return;
            }
            for (int i = 1; i <= count; i++)
            {
                Transform clone = template.parent.Find(template.name + i);
                if (clone != null)
                {
                    // Renamed so a Find in the same frame no longer sees it.
                    clone.name = clone.name + "_destroyed";
                    UnityEngine.Object.Destroy(clone.gameObject);
                }
            }
        }

        /// <summary>
        /// Destroys every child of parent.
        /// </summary>
        public static void DestroySonObject(Transform parent)
        {
            if (parent == null)
            {
                return;
            }
            for (int i = parent.childCount - 1; i >= 0; i--)
            {
                UnityEngine.Object.Destroy(parent.GetChild(i).gameObject);
            }
        }

        #endregion

        #region 时间

        /// <summary>
        /// Two digits for a clock field: 5 gives "05", 12 gives "12".
        /// </summary>
        public static string CalculateTime(int value)
        {
            return value.ToString("00");
        }

        public static TimeSpan SecondToTime(int seconds)
        {
            return new TimeSpan(0, 0, seconds);
        }

        public static int TimeToSecond(TimeSpan span)
        {
            return (int)span.TotalSeconds;
        }

        /// <summary>
        /// The time from start to end (negative when end is past).
        /// </summary>
        public static TimeSpan TimeInterval(DateTime start, DateTime end)
        {
            return end - start;
        }

        /// <summary>
        /// Local time of a Unix timestamp in seconds, given as text.
        /// </summary>
        public static DateTime GetUnixTimestamp(string timestamp)
        {
            long seconds = long.Parse(timestamp);
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// 当月天数
        /// </summary>
        public static int CalculateDay(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// 星期几: 0 is Monday, 6 is Sunday.
        /// </summary>
        public static int CalculateWeekDay(int year, int month, int day)
        {
            return ((int)new DateTime(year, month, day).DayOfWeek + 6) % 7;
        }

        #endregion

        #region 字符串

        /// <summary>
        /// Display length: ASCII counts 1, any other character 2.
        /// </summary>
        public static int GetStringBtyeLength(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            int length = 0;
            foreach (char c in str)
            {
                length += c > 0x7f ? 2 : 1;
            }
            return length;
        }

        public static int GetStrBtyeLength(string str)
        {
            return GetStringBtyeLength(str);
        }

        /// <summary>
        /// How many times sub occurs in str, without overlaps.
        /// </summary>
        public static int StringAppearCount(string sub, string str)
        {
            if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(str))
            {
                return 0;
            }
            int count = 0;
            int index = str.IndexOf(sub, StringComparison.Ordinal);
            while (index >= 0)
            {
                count++;
                index = str.IndexOf(sub, index + sub.Length, StringComparison.Ordinal);
            }
            return count;
        }

        public static string ReplaceStr(string str, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            return str.Replace(oldValue, newValue);
        }

        #endregion

        /// <summary>
        /// Pages needed for count items: 0 gives 0, 1..pageSize gives 1.
        /// </summary>
        public static int GetPages(int count, int pageSize)
        {
            if (pageSize <= 0)
            {
                return 0;
            }
            return (count + pageSize - 1) / pageSize;
        }

        /// <summary>
        /// 四舍五入 to digits decimals, halves away from zero.
        /// </summary>
        public static float Round(float value, int digits)
        {
            return (float)Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
    }
}
