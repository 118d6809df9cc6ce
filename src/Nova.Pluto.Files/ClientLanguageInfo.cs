/*
 * Turns a .resources file into a plain text file for the terminal. The first line is the language
 * header, and each resource entry follows as key=value. Lines end with "\n" and are written as
 * UTF-8 without a byte order mark.
 */
using System.Collections;
using System.IO;
using System.Resources;
using System.Text;

namespace Nova.Pluto.Files
{
    /// <summary>
    /// 终端(Pluto播放器)的语言文件
    /// </summary>
    public static class ClientLanguageInfo
    {
        /// <summary>
        /// 把本机的终端语言资源(Lang\&lt;语言&gt;\ClientLangFile.&lt;语言&gt;.resources)转为终端使用的文本文件：
        /// 首行“Language=语言”，其后每行“键=文字”(UTF-8)
        /// </summary>
        /// <param name="srcFileName">本机的语言资源文件</param>
        /// <param name="destFileName">生成的终端语言文件(其文件夹不存在时创建)</param>
        /// <param name="langKey">语言(如zh-CN)</param>
        public static void ConvertClientLangFile(string srcFileName, string destFileName, string langKey)
        {
            StringBuilder text = new StringBuilder();
            text.Append("Language=").Append(langKey).Append('\n');
            using (ResourceReader reader = new ResourceReader(srcFileName))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    // Non-string values are written as empty. CR is dropped and LF becomes the two
                    // characters \n, so every value stays on one line. For example, "A\r\nB" is
                    // written as A\nB.
                    string value = (entry.Value as string ?? "").Replace("\r", "").Replace("\n", "\\n");
                    text.Append(entry.Key).Append('=').Append(value).Append('\n');
                }
            }
            // The target folder is created first so that WriteAllText does not fail on a missing
            // directory.
            Directory.CreateDirectory(Path.GetDirectoryName(destFileName));
            File.WriteAllText(destFileName, text.ToString(), new UTF8Encoding(false));
        }
    }
}
