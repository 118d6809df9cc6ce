using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LCT功能窗口接口：主窗口通过它切换子窗口的语言和字体
    /// </summary>
    public interface ILCTFunctionForm
    {
        /// <summary>
        /// 更新窗口语言
        /// </summary>
        /// <param name="langFileName">窗口语言文件</param>
        /// <param name="proxyLangName">通讯代理语言文件</param>
        bool UpdateLanguage(string langFileName, string proxyLangName);

        /// <summary>
        /// 更新窗口字体
        /// </summary>
        bool UpdateFont(Font windowFont);
    }
}
