namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏及发送卡匹配配置文件的路径
    /// </summary>
    public static class ConfigFile
    {
        /// <summary>
        /// 组合屏(拼接屏)配置文件
        /// </summary>
        public static readonly string SUPPERDISPLAY_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SupperDisplayConfig.xml";

        /// <summary>
        /// 发送卡序列号与通信口的匹配结果(每行“序列号=通信口”)
        /// </summary>
        public static readonly string SENDERSNMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SenderSNMatch.txt";

        /// <summary>
        /// 串口匹配(SerialPortMatch)写出的匹配结果，即发送卡序列号匹配文件
        /// </summary>
        public static readonly string LCT_SERIALMATCH_CONFIGFILE = SENDERSNMATCH_CONFIGFILE;

        /// <summary>
        /// 要匹配的发送卡序列号(每行一个)，文件不存在时匹配全部发送卡
        /// </summary>
        public static readonly string LCT_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SenderSNList.txt";
    }
}
