/*
 * Converts between AsySysNetWorkParameter and the flat text exchanged with the terminal, splits
 * the terminal's version reply, and writes and reads the per-product resolution table as XML. Text
 * messages use two levels of separators: '#' between sections and '→' between the fields of a
 * section, with booleans written as 1 or 0. Each serialize and deserialize pair must agree on
 * field order and counts, so changing one side means changing the other. The class holds no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 与异步系统(Pluto终端)交换的文本格式：网络参数、版本号，以及本机的分辨率文件
    /// </summary>
    public static class AsySysFormattor
    {
        /// <summary>
        /// 分隔网络参数的各部分(系统信息、局域网参数、服务器参数)；版本应答中分隔应用程序版本与系统版本
        /// </summary>
        public const char PACKAGE_SEPARATOR = '#';

        /// <summary>
        /// 分隔一部分中的各项数据
        /// </summary>
        public const char DATA_SEPARATOR = '→';

        #region 网络参数
        /// <summary>
        /// 网络参数转为文本：“是否配置→名称#是否配置→DHCP→IP→掩码→网关→DNS#是否配置→平台→域名方式→静态IP方式→
        /// 域名→静态IP→命令端口→文件端口→Nebula服务器→用户→密码→VPN”，真假为1、0
        /// </summary>
        public static string SerialzeNetWorkParameter(AsySysNetWorkParameter parameter)
        {
            // The section order and the field counts written here (2, 6 and 12) are exactly what
            // DeserializeNetWorkParameter checks for.
            string sysInfo = UDPParameterSerialize.Join(DATA_SEPARATOR, UDPParameterSerialize.Flag(parameter.IsConfigName), parameter.Name);
            string lan = UDPParameterSerialize.Join(DATA_SEPARATOR, UDPParameterSerialize.Flag(parameter.IsConfigSysIP),
                                                    UDPParameterSerialize.Flag(parameter.EnableDHCP), parameter.SysIP,
                                                    parameter.SubnetMask, parameter.DefaultGateway, parameter.DNSAddr);
            // The platform is written as its enum integer (0 or 1) and the ports as decimal text;
            // the parser rejects the whole string if any of these three fields fails to parse.
            string server = UDPParameterSerialize.Join(DATA_SEPARATOR, UDPParameterSerialize.Flag(parameter.IsConfigServerIP),
                                                       ((int)parameter.ManagerPlatFrm).ToString(), UDPParameterSerialize.Flag(parameter.IsDNS),
                                                       UDPParameterSerialize.Flag(parameter.IsStaticIP), parameter.DNSName, parameter.StaticIP,
                                                       parameter.CmdPort.ToString(), parameter.FilePort.ToString(), parameter.NBServerIp,
                                                       parameter.NBUserName, parameter.NBPassword, UDPParameterSerialize.Flag(parameter.EnableVPN));
            // Example: IsConfigName true and Name "A" give a first section "1→A", followed by '#',
            // the six LAN fields, '#' and the twelve server fields.
            return sysInfo + PACKAGE_SEPARATOR + lan + PACKAGE_SEPARATOR + server;
        }

        /// <summary>
        /// 由文本解析网络参数(SerialzeNetWorkParameter的格式)
        /// </summary>
        /// <param name="data">终端返回的文本</param>
        /// <param name="parameter">解析成功时换为解析出的参数，否则不变</param>
        /// <returns>格式正确返回true</returns>
        public static bool DeserializeNetWorkParameter(string data, ref AsySysNetWorkParameter parameter)
        {
            // A null input becomes an empty string, which splits into one section and so fails the
            // count check instead of throwing.
            string[] packages = (data ?? "").Split(PACKAGE_SEPARATOR);
            if (packages.Length != 3)
            {
                return false;
            }
            string[] sysInfo = packages[0].Split(DATA_SEPARATOR);
            string[] lan = packages[1].Split(DATA_SEPARATOR);
            string[] server = packages[2].Split(DATA_SEPARATOR);
            int platform, cmdPort, filePort;
            // All counts and numeric fields are checked before any property is set, so on failure
            // the caller's object is untouched; the platform number must also be a defined
            // ManagerPlat, so "2" is rejected.
            if (sysInfo.Length != 2 || lan.Length != 6 || server.Length != 12
                || !int.TryParse(server[1], out platform) || !Enum.IsDefined(typeof(ManagerPlat), platform)
                || !int.TryParse(server[6], out cmdPort) || !int.TryParse(server[7], out filePort))
            {
                return false;
            }

            // A fresh object is filled and assigned to parameter only at the end; any flag text
            // other than exactly "1", such as "true" or " 1", reads as false.
            AsySysNetWorkParameter result = new AsySysNetWorkParameter();
            result.IsConfigName = sysInfo[0] == "1";
            result.Name = sysInfo[1];
            result.IsConfigSysIP = lan[0] == "1";
            result.EnableDHCP = lan[1] == "1";
            result.SysIP = lan[2];
            result.SubnetMask = lan[3];
            result.DefaultGateway = lan[4];
            result.DNSAddr = lan[5];
            result.IsConfigServerIP = server[0] == "1";
            result.ManagerPlatFrm = (ManagerPlat)platform;
            result.IsDNS = server[2] == "1";
            result.IsStaticIP = server[3] == "1";
            result.DNSName = server[4];
            result.StaticIP = server[5];
            result.CmdPort = cmdPort;
            result.FilePort = filePort;
            result.NBServerIp = server[8];
            result.NBUserName = server[9];
            result.NBPassword = server[10];
            result.EnableVPN = server[11] == "1";
            parameter = result;
            return true;
        }
        #endregion

        #region 版本号
        /// <summary>
        /// 解析终端的版本应答“应用程序版本#系统版本”
        /// </summary>
        /// <param name="serverInfo">终端返回的文本</param>
        /// <param name="version">应用程序版本；无分隔符时为整个文本</param>
        /// <param name="osVersion">系统版本；无分隔符时不变</param>
        /// <returns>两项都有返回true</returns>
        public static bool DeserializeVersion(string serverInfo, ref string version, ref string osVersion)
        {
            if (serverInfo == null)
            {
                return false;
            }
            // Split always yields at least one item, so items[0] exists even for an empty reply.
            string[] items = serverInfo.Split(PACKAGE_SEPARATOR);
            // version is set before the count check, so a reply with no '#' or with more than one
            // still hands back its first part, trimmed, while osVersion stays as passed in.
            version = items[0].Trim();
            if (items.Length != 2)
            {
                return false;
            }
            osVersion = items[1].Trim();
            return true;
        }
        #endregion

        #region 分辨率文件
        /// <summary>
        /// 保存各产品支持的分辨率：&lt;AllSystemResolutionInfo&gt;&lt;Product Type="0"&gt;&lt;Resolution Index="1" Value="512x1024"/&gt;...
        /// </summary>
        /// <returns>写入成功返回true</returns>
        public static bool SerializeSysResolutionByProductType(string fileName, AllSystemResolutionInfo info)
        {
            // The document is built in memory first; only the directory creation and the save
            // below touch the disk.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("AllSystemResolutionInfo");
            doc.AppendChild(root);
            // Entries are written in dictionary enumeration order, and resolution values are
            // written as given, with no check of their width-x-height form.
            foreach (KeyValuePair<int, SystemResolutionInfo> product in info.AllResolutionInfo)
            {
                XmlElement productNode = doc.CreateElement("Product");
                productNode.SetAttribute("Type", product.Key.ToString());
                foreach (KeyValuePair<int, string> resolution in product.Value.ResolutionInfo)
                {
                    XmlElement resolutionNode = doc.CreateElement("Resolution");
                    resolutionNode.SetAttribute("Index", resolution.Key.ToString());
                    resolutionNode.SetAttribute("Value", resolution.Value);
                    productNode.AppendChild(resolutionNode);
                }
                root.AppendChild(productNode);
            }
            try
            {
                // GetFullPath lets a bare file name resolve against the current directory, so
                // GetDirectoryName does not come back empty; the target folder is created if
                // needed.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                doc.Save(fileName);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取分辨率文件(SerializeSysResolutionByProductType的格式)
        /// </summary>
        /// <returns>文件存在且格式正确返回true，否则info为null</returns>
        public static bool DeserializeSysResolutionByProductType(string fileName, out AllSystemResolutionInfo info)
        {
            // info stays null until the whole file has parsed, so a half-read result never reaches
            // the caller.
            info = null;
            AllSystemResolutionInfo result = new AllSystemResolutionInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                // A file whose root element has a different name is rejected; the correct root
                // with no Product elements yields an empty but valid result.
                if (doc.DocumentElement.Name != "AllSystemResolutionInfo")
                {
                    return false;
                }
                // GetElementsByTagName searches all descendants, not only direct children, so
                // Product and Resolution elements nested deeper are read as well.
                foreach (XmlElement productNode in doc.DocumentElement.GetElementsByTagName("Product"))
                {
                    SystemResolutionInfo product = new SystemResolutionInfo();
                    foreach (XmlElement resolutionNode in productNode.GetElementsByTagName("Resolution"))
                    {
                        // Indexer assignment means a repeated Index or Type keeps the last value
                        // instead of throwing; a missing, non-numeric or out-of-range attribute
                        // raises FormatException or OverflowException, which the catch below turns
                        // into false.
                        product.ResolutionInfo[int.Parse(resolutionNode.GetAttribute("Index"))] = resolutionNode.GetAttribute("Value");
                    }
                    result.AllResolutionInfo[int.Parse(productNode.GetAttribute("Type"))] = product;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException || ex is FormatException || ex is OverflowException)
            {
                return false;
            }
            info = result;
            return true;
        }
        #endregion
    }
}
