/*
 * Turns Pluto terminal resolution indexes into width and height. ParseResolutionByIndex tries
 * three sources in turn: the resolution file, then the built-in ClientResolution enum, then a
 * fixed per-product fallback. ParseResolution reads the size out of the enum member's name, and
 * ParseResolutionToString formats that result. All "WxH" text goes through ParseResolutionText.
 */
using System;
using SyveTra.GigabitSystem.Formattor;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Pluto终端分辨率的换算
    /// </summary>
    public static class PlutoCommonFunction
    {
        /// <summary>
        /// 产品的分辨率序号换算为宽、高：先查分辨率文件(ConstFilePath.RESOLUTION_PATH)中该产品的表，
        /// 没有时按终端内置分辨率(ClientResolution)；都没有时为产品的缺省分辨率
        /// </summary>
        /// <returns>找到该序号返回true</returns>
        public static bool ParseResolutionByIndex(int productType, int resolutionIndex, out int width, out int height)
        {
            AllSystemResolutionInfo allInfo;
            SystemResolutionInfo productInfo;
            string text;
            // Each condition short-circuits. A file that fails to load, a product with no table, a
            // missing index or text that is not "WxH" all fall through to the built-in enum.
            if (Formattor.AsySysFormattor.DeserializeSysResolutionByProductType(ConstFilePath.RESOLUTION_PATH, out allInfo)
                && allInfo.AllResolutionInfo.TryGetValue(productType, out productInfo)
                && productInfo.ResolutionInfo.TryGetValue(resolutionIndex, out text)
                && ParseResolutionText(text, out width, out height))
            {
                return true;
            }
            // Example: index 13 is CLIENT_RES_1920_1080, which gives 1920x1080 and true.
            if (Enum.IsDefined(typeof(ClientResolution), resolutionIndex))
            {
                return ParseResolution((ClientResolution)resolutionIndex, out width, out height);
            }
            // Fallback for an unknown index: X3 gets 420x272, PS010 gets 800x480, and any other
            // product gets 800x600. The return is false so the caller knows the index was not
            // found.
            width = productType == (int)ProductType.X3 ? 420 : 800;
            height = productType == (int)ProductType.X3 ? 272 : productType == (int)ProductType.PS010 ? 480 : 600;
            return false;
        }

        /// <summary>
        /// 终端内置分辨率的宽、高(取自名称CLIENT_RES_宽_高)
        /// </summary>
        /// <returns>是内置分辨率返回true，否则为800x600</returns>
        public static bool ParseResolution(ClientResolution resolution, out int width, out int height)
        {
            // These defaults remain for an undefined value. For a defined value,
            // ParseResolutionText zeroes both outputs before parsing.
            width = 800;
            height = 600;
            // Example: CLIENT_RES_1024_768 becomes "1024_768", then "1024x768", then 1024 and 768.
            return Enum.IsDefined(typeof(ClientResolution), resolution)
                && ParseResolutionText(resolution.ToString().Substring("CLIENT_RES_".Length).Replace('_', 'x'), out width, out height);
        }

        /// <summary>
        /// 终端内置分辨率的文字“宽x高”
        /// </summary>
        public static string ParseResolutionToString(ClientResolution resolution)
        {
            int width, height;
            // The return value is ignored here, so an undefined value formats as "800x600".
            ParseResolution(resolution, out width, out height);
            return width + "x" + height;
        }

        private static bool ParseResolutionText(string text, out int width, out int height)
        {
            string[] items = text.Split('x');
            width = 0;
            height = 0;
            // The text must split into exactly two parts, so "1920" and "1920x1080x60" both fail.
            // If "1920xabc" is given, width keeps 1920 and height is 0, because a failed TryParse
            // writes 0.
            return items.Length == 2 && int.TryParse(items[0], out width) && int.TryParse(items[1], out height);
        }
    }
}
