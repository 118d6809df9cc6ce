using System.Collections;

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
            if (table == null || key == null || !table.ContainsKey(key))
            {
                return false;
            }
            value = table[key] as string;
            return value != null;
        }
    }
}
