/*
 * Static logging shims that pass each message unchanged to Helper's matching Log, LogError or
 * LogWarning, adding no formatting or filtering.
 */
namespace ZalveFen
{
    public class Log
    {
        /// <summary>
        /// Accepts only a string, while xDebug.Log accepts any object.
        /// </summary>
        public static void log(string message)
        {
            Helper.Log(message);
        }
    }

    public class xDebug
    {
        public static void Log(object message)
        {
            Helper.Log(message);
        }

        public static void LogError(object message)
        {
            Helper.LogError(message);
        }

        public static void LogWarning(object message)
        {
            Helper.LogWarning(message);
        }
    }
}
