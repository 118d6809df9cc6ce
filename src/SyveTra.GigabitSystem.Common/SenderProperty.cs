namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡配置属性：厂商及型号ID、HDMI/DVI输入及音频设置、场频
    /// </summary>
    public class SenderProperty
    {
        #region 属性
        /// <summary>
        /// 厂商ID
        /// </summary>
        public int CompanyID { get; set; }
        /// <summary>
        /// 型号ID
        /// </summary>
        public int ModalID { get; set; }
        /// <summary>
        /// HDMI音频：0关闭，1开启
        /// </summary>
        public byte AudioControl { get; set; }
        /// <summary>
        /// 输入源：0 DVI，1 HDMI
        /// </summary>
        public byte DviSelect { get; set; }
        /// <summary>
        /// 高清输入：0关闭，1开启
        /// </summary>
        public byte HDEnable { get; set; }
        /// <summary>
        /// 场频(Hz)
        /// </summary>
        public int FieldRate { get; set; } = 60;
        #endregion
    }
}
