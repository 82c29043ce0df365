/*
 * Static, category-tagged front end to Unity's Debug console. Each Log, LogError and LogWarning
 * call first raises OnCategoryDetected. It then stops if EnableOutput has turned output off.
 * Otherwise it truncates the message and writes it as "category*message". ActivateCategory keeps a
 * shared ignore list, which silences Low-level Log calls and every LogError and LogWarning call in
 * that category.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace UnityEngine
{
    public enum LogLevel
    {
        Low = 0,
        Normal,
        High,
    }

    public static class Logger
    {
        private const string NO_CATEGORY = "NONE";
        /// <summary>
        /// Longer messages are cut to this many characters and get a **MESSAGE TOO LONG** suffix.
        /// </summary>
        private const int MAX_LENGTH = 10000000;

        public static event Action<string> OnCategoryDetected;

        private static List<string> s_ignoredLowCategories = new List<string>();
        private static Dictionary<string, bool> s_categoryStates;
        private static bool s_enabled = true;

        static Logger()
        {
            s_categoryStates = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Calls to Log are removed at compile time unless the calling build defines UNITY_EDITOR
        /// or LOG. LogError and LogWarning have no such attribute.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR"), System.Diagnostics.Conditional("LOG")]
        public static void Log(object message, LogLevel level = LogLevel.Normal, string category = NO_CATEGORY)
        {
            // This runs before the enabled check, so listeners see every category even while
            // output is off.
            if (OnCategoryDetected != null)
                OnCategoryDetected(category);

            if (!s_enabled)
                return;

            // Only Low messages are filtered here; Normal and High messages in an ignored category
            // still print.
            if (level == LogLevel.Low && s_ignoredLowCategories.Contains(category))
                return;

            string msg = message.ToString();
            if (msg.Length > MAX_LENGTH)
                msg = msg.Substring(0, MAX_LENGTH) + "**MESSAGE TOO LONG**";

            Debug.Log(String.Format("{0}*{1}", category, msg));
        }

        public static void LogError(object message, LogLevel level = LogLevel.Normal, string category = NO_CATEGORY)
        {
            if (OnCategoryDetected != null)
                OnCategoryDetected(category);

            if (!s_enabled)
                return;

            string msg = message.ToString();
            if (msg.Length > MAX_LENGTH)
                msg = msg.Substring(0, MAX_LENGTH) + "**MESSAGE TOO LONG**";

            // Unlike Log, this check ignores the level, so any error in an ignored category is
            // dropped.
            if (!s_ignoredLowCategories.Contains(category))
                Debug.LogError(String.Format("{0}*{1}", category, msg));
        }

        public static void LogWarning(object message, LogLevel level = LogLevel.Normal, string category = NO_CATEGORY)
        {
            if (OnCategoryDetected != null)
                OnCategoryDetected(category);

            if (!s_enabled)
                return;
            
            string msg = message.ToString();
            if (msg.Length > MAX_LENGTH)
                msg = msg.Substring(0, MAX_LENGTH) + "**MESSAGE TOO LONG**";

            if (!s_ignoredLowCategories.Contains(category))
                Debug.LogWarning(String.Format("{0}*{1}", category, msg));
        }

        public static void ActivateCategory(string category, bool enabled)
        {
            if (OnCategoryDetected != null)
                OnCategoryDetected(category);

            s_categoryStates[category] = enabled;

            // The list stays free of duplicates: disabling "AI" twice adds it once, and enabling
            // it removes it.
            if (enabled && s_ignoredLowCategories.Contains(category))
                s_ignoredLowCategories.Remove(category);
            else if (!s_ignoredLowCategories.Contains(category) && !enabled)
                s_ignoredLowCategories.Add(category);
        }

        public static void EnableOutput(bool enable)
        {
            s_enabled = enable;
        }
    }
}
