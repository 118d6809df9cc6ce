namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 硬件机种，取值为设备型号ID(EquipmentInfo.ModuleID)
    /// </summary>
    public enum NSCardType
    {
        /// <summary>
        /// 未知设备
        /// </summary>
        NS_UNKNOWN = 0,
        /// <summary>
        /// S2发送卡
        /// </summary>
        SENDER_CARD_S2 = 0x0101,
        /// <summary>
        /// S6发送卡
        /// </summary>
        SENDER_CARD_S6 = 0x0102,
        /// <summary>
        /// 电视发送卡
        /// </summary>
        SENDER_CARD_TV = 0x0103,
        /// <summary>
        /// 多功能卡
        /// </summary>
        SENDER_CARD_MULTIFUNCTION = 0x0104,
        /// <summary>
        /// 电视卡：SENDER_CARD_TV的另一名称(屏体配置打开电视卡自己的窗口)
        /// </summary>
        TVCard = SENDER_CARD_TV,
        /// <summary>
        /// 采集卡
        /// </summary>
        CaiJiKa = 0x0301
    }
}
