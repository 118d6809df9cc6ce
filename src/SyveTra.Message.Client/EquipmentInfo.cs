namespace SyveTra.Message.Client
{
    /// <summary>
    /// 一个通信口上连接的设备：型号ID及设备数
    /// </summary>
    public class EquipmentInfo
    {
        /// <summary>
        /// 设备型号ID(CustomTransform.ModelIdToNSCarType转换为机种)
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// 该通信口上的设备数
        /// </summary>
        public int EquipTypeCount { get; set; }
    }
}
