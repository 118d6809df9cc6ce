/*
 * Holds the program's persistent settings and moves them to and from an XML file through XmlFile.
 * A new instance starts with an empty language and an empty resolution list. SetDefaultResolution
 * fills that list with nine built-in sizes. The two string-keyed dictionaries have no initializer
 * and are null until set or loaded.
 */
using System.Collections.Generic;
using System.Drawing;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 程序配置(保存在ConstValue.APPLICATION_CONFIG_FILE)：上次使用的语言、DVI分辨率列表、
    /// 各显示屏的点检测配置及画面预存配置
    /// </summary>
    public class ProgramConfig
    {
        #region 常量
        /// <summary>
        /// 缺省的DVI分辨率(宽×高)
        /// </summary>
        private static readonly Size[] DEFAULT_DVI_RESOLUTIONS =
        {
            new Size(800, 600), new Size(1024, 768), new Size(1280, 720), new Size(1280, 1024),
            new Size(1366, 768), new Size(1440, 900), new Size(1600, 1200), new Size(1920, 1080), new Size(1920, 1200)
        };
        #endregion

        /// <summary>
        /// Empty values rather than null for a freshly created config. The two dictionaries are not
        /// set here, so code using them must allow for null.
        /// </summary>
        public ProgramConfig()
        {
            LastLangExtern = "";
            DviResolutionInfoList = new List<Size>();
        }

        #region 属性
        /// <summary>
        /// 上次使用的语言(如zh-CN)，空为缺省语言
        /// </summary>
        public string LastLangExtern { get; set; }

        /// <summary>
        /// DVI分辨率列表
        /// </summary>
        public List<Size> DviResolutionInfoList { get; set; }

        /// <summary>
        /// 各显示屏的点检测配置
        /// </summary>
        public SerializableDictionary<string, PointDetectConfig> PointDetectConfigDict { get; set; }

        /// <summary>
        /// 各显示屏的画面预存配置
        /// </summary>
        public SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// DVI分辨率列表恢复为缺省
        /// </summary>
        public void SetDefaultResolution()
        {
            // Builds a new list from the array, so later edits to the list never touch the
            // defaults. Any custom entries are discarded.
            DviResolutionInfoList = new List<Size>(DEFAULT_DVI_RESOLUTIONS);
        }

        /// <summary>
        /// 读取配置文件，文件不存在或损坏时返回false
        /// </summary>
        public static bool LoadConfigFile(string fileName, out ProgramConfig config)
        {
            // Static, so a successful load yields a new instance rather than updating an existing
            // one. The result comes straight from XmlFile.Load.
            return XmlFile.Load(fileName, out config);
        }

        /// <summary>
        /// 保存配置文件，不能写入时返回false
        /// </summary>
        public static bool SaveConfigFile(string fileName, ProgramConfig config)
        {
            // Returns XmlFile.Save's result unchanged.
            return XmlFile.Save(fileName, config);
        }
        #endregion
    }
}
