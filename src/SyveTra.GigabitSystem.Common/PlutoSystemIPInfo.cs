using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 搜索到的一台Pluto终端：名称、IP参数、连接端口、连接密钥及MAC
    /// </summary>
    public class PlutoSystemIPInfo : ICloneable
    {
        #region 属性
        /// <summary>
        /// 终端名称
        /// </summary>
        public string Name { get; set; } = "";
        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress { get; set; } = "";
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string SubnetMask { get; set; } = "";
        /// <summary>
        /// 默认网关
        /// </summary>
        public string Gateway { get; set; } = "";
        /// <summary>
        /// DNS地址
        /// </summary>
        public string DNS { get; set; } = "";
        /// <summary>
        /// 是否自动获取IP
        /// </summary>
        public bool EnableDHCP { get; set; }
        /// <summary>
        /// 连接端口
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// 连接密钥
        /// </summary>
        public string ClientKey { get; set; } = "";
        /// <summary>
        /// MAC地址
        /// </summary>
        public string ClientMAC { get; set; } = "";
        #endregion

        /// <summary>
        /// MemberwiseClone is a shallow copy. It is independent only because every property is a
        /// string, bool or int. A new reference-type property would be shared between copies.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
