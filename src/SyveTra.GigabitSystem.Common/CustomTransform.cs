/*
 * Shared helpers: language-table lookup with a Chinese fallback, mapping a model ID to NSCardType,
 * classifying sender cards, and a delay that keeps the UI message loop running.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 公共转换函数
    /// </summary>
    public static class CustomTransform
    {
        /// <summary>
        /// 从语言资源表中取字符串
        /// </summary>
        /// <param name="key">字符串键</param>
        /// <param name="table">语言资源表(MultiLanguageUtils.ReadLanguageResource读出)</param>
        /// <param name="value">取到的字符串</param>
        /// <returns>表中有该键返回true，否则false(调用者使用中文缺省值)</returns>
        public static bool GetLanguageString(string key, Hashtable table, out string value)
        {
            value = "";
            // A null table or key, or a missing key, gives false with value ""; a non-string entry
            // gives false with value null.
            if (table == null || key == null || !table.ContainsKey(key))
            {
                return false;
            }
            value = table[key] as string;
            return value != null;
        }

        /// <summary>
        /// 从语言资源表中取字符串，表中没有该键时为缺省值(中文)
        /// </summary>
        public static string GetLanguageString(string key, Hashtable table, string defaultText)
        {
            string value;
            // Delegates to the out overload and substitutes defaultText whenever that overload
            // returns false.
            return GetLanguageString(key, table, out value) ? value : defaultText;
        }

        /// <summary>
        /// 设备型号ID转换为机种，未知型号为NS_UNKNOWN
        /// </summary>
        public static NSCardType ModelIdToNSCarType(int modelId)
        {
            // Enum.IsDefined with an int matches only named values, so any other number maps to
            // NS_UNKNOWN.
            return Enum.IsDefined(typeof(NSCardType), modelId) ? (NSCardType)modelId : NSCardType.NS_UNKNOWN;
        }

        /// <summary>
        /// 是否为控制系统(发送卡)
        /// </summary>
        public static bool IsSystemController(NSCardType cardType)
        {
            // Exactly these four sender types count as controllers; every other type, including
            // NS_UNKNOWN, returns false.
            return cardType == NSCardType.SENDER_CARD_S2 || cardType == NSCardType.SENDER_CARD_S6
                || cardType == NSCardType.SENDER_CARD_TV || cardType == NSCardType.SENDER_CARD_MULTIFUNCTION;
        }

        /// <summary>
        /// 该型号ID的设备是否为控制系统(发送卡)
        /// </summary>
        public static bool IsSystemController(int modelId)
        {
            return IsSystemController(ModelIdToNSCarType(modelId));
        }

        /// <summary>
        /// 等待一段时间，期间每隔step毫秒处理一次界面消息
        /// </summary>
        public static void Delay(int milliseconds, int step)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // DoEvents keeps the window responsive but also lets other UI handlers, including
                // repeated clicks, run during the wait.
                Application.DoEvents();
                // A step below 1 is raised to 1 so the loop never spins. The wait can overshoot by
                // up to one step; for example, Delay(100, 30) sleeps four times, about 120 ms.
                Thread.Sleep(Math.Max(1, step));
            }
        }
    }
}
