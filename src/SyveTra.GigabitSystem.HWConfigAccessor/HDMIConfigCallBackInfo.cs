/*
 * Result of GetHDMISetting: the three raw register bytes, meaningful only when ReadRes is Success.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读出的发送卡HDMI设置(取值见SenderProperty的同名属性)
    /// </summary>
    public class HDMIConfigCallBackInfo
    {
        public ReadConfigRes ReadRes { get; set; }
        public byte AudioControl { get; set; }
        public byte DviSelected { get; set; }
        public byte HDEnableType { get; set; }
    }
}
