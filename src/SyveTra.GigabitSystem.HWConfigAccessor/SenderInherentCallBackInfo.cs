/*
 * Result of GetInherentSetting; on Fault, the ID and serial fields keep their default 0, so check
 * ReadRes first.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读出的发送卡固有属性：型号ID、厂商ID、序列号
    /// </summary>
    public class SenderInherentCallBackInfo
    {
        public ReadConfigRes ReadRes { get; set; }
        public int ModelID { get; set; }
        public int CompanyID { get; set; }
        /// <summary>
        /// 序列号，未写入时为0xFFFFFFFF
        /// </summary>
        public uint SerialNumber { get; set; }
    }
}
