using System;
using System.IO;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 程序的公共常量：配置文件及文件夹路径
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// “我的文档”文件夹
        /// </summary>
        public static readonly string MYDOCUMENT_PATH = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// 程序配置文件夹
        /// </summary>
        public static readonly string CONFIG_FOLDER = MYDOCUMENT_PATH + "\\LCT\\Config\\";

        /// <summary>
        /// 程序配置文件(ProgramConfig)
        /// </summary>
        public static readonly string APPLICATION_CONFIG_FILE = CONFIG_FOLDER + "ProgramConfig.xml";

        /// <summary>
        /// 接收卡参数文件(ScanBoardProperty)
        /// </summary>
        public static readonly string SCANNER_PAGE_CONFIG_FILE = CONFIG_FOLDER + "ScanBoardProperty.xml";

        /// <summary>
        /// OE描述文件
        /// </summary>
        public static readonly string NEW_OE_DISCRIPTION_FILENAME = CONFIG_FOLDER + "OEDiscription.xml";

        /// <summary>
        /// 芯片RAM表文件
        /// </summary>
        public static readonly string CHIP_RAMTABLE_FILENAME = CONFIG_FOLDER + "ChipTable\\ChipRamTable.bin";

        /// <summary>
        /// 临时文件夹
        /// </summary>
        public static readonly string TEMP_FOLDER = Path.GetTempPath() + "LCT\\";
    }
}
