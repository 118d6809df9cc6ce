/*
 * Builds and parses the text datagrams exchanged with terminals over UDP. Each request is an enum
 * or tag name followed by its fields, joined with PlutoConstValue.UDP_SEPERATE. Replies are parsed
 * from fields the caller has already split. The search and read-IP replies share one nine-field
 * terminal-info layout, read by DeserializeClientInfo from a given start index. Flag and Join are
 * internal so that other code in this assembly writes true/false and separators the same way.
 */
using Nova.GigabitController;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Pluto终端UDP协议的数据报(Unicode文本，字段以PlutoConstValue.UDP_SEPERATE分隔)：
    ///   搜索      SearchMark#本机IP#UDP端口#TCP命令端口#TCP文件端口#本机MAC#是否广播#是否要求广播应答
    ///   搜索应答  PLUTO_SOFTWARE_TAG#终端信息
    ///   配置IP    UDPConfigIP#本机MAC#终端MAC#DHCP#IP#掩码#网关#DNS      应答 ReplyLCTUDPConfigIP#本机MAC#终端MAC#结果
    ///   读取IP    UDPReadIP#本机MAC#终端MAC                              应答 ReplyLCTUDPReadIP#本机MAC#终端信息
    ///   连接      GetConnetKey#本机IP#本机TCP端口#密钥                   应答 ReplyLCTGetConnetKey##终端MAC#结果
    /// 终端信息为“名称#UDP端口#密钥#MAC#DHCP#IP#掩码#网关#DNS”，真假为1、0，结果0为成功
    /// </summary>
    public static class UDPParameterSerialize
    {
        /// <summary>
        /// 终端信息的字段数
        /// </summary>
        private const int CLIENT_INFO_COUNT = 9;

        #region 请求
        /// <summary>
        /// 搜索请求：带本机侦听的地址，未设密钥的终端据此连接本机
        /// </summary>
        /// <param name="serverParameter">本机地址端口</param>
        /// <param name="isBroadcast">是否为广播搜索</param>
        /// <param name="isReplyBroadcast">是否要求终端以广播应答(终端IP不在本网段时)</param>
        public static string SerializeUDPSearchParameter(ServerParameter serverParameter, bool isBroadcast, bool isReplyBroadcast)
        {
            // The field order is fixed by the protocol: the terminal reads the ports and MAC by
            // position, so adding or reordering arguments changes the datagram for every receiver.
            return Join(PlutoConstValue.UDP_SEPERATE, UDPCommunicatorCMD.SearchMark.ToString(), serverParameter.ServerIP,
                        serverParameter.ServerUDPPort.ToString(), serverParameter.ServerTCPCmdPort.ToString(),
                        serverParameter.ServerTCPFilePort.ToString(), serverParameter.ServerMAC, Flag(isBroadcast), Flag(isReplyBroadcast));
        }

        /// <summary>
        /// 配置IP请求：MAC为info.ClientMAC的终端应用其中的IP参数
        /// </summary>
        public static string SerializeUDPModifyIP(string serverMAC, PlutoSystemIPInfo info)
        {
            // Both MACs are sent so that a terminal can tell the request is meant for it. DHCP is
            // sent as 1 or 0 through Flag.
            return Join(PlutoConstValue.UDP_SEPERATE, UDPCommunicatorCMD.UDPConfigIP.ToString(), serverMAC, info.ClientMAC, Flag(info.EnableDHCP),
                        info.IPAddress, info.SubnetMask, info.Gateway, info.DNS);
        }

        /// <summary>
        /// 只带MAC的请求(如读取IP)
        /// </summary>
        public static string SerializeUDPBaseOperateParameter(UDPCommunicatorCMD cmd, string serverMAC, string clientMAC)
        {
            // Produces exactly three fields: the command name, then the two MACs.
            return Join(PlutoConstValue.UDP_SEPERATE, cmd.ToString(), serverMAC, clientMAC);
        }

        /// <summary>
        /// 连接请求：密钥正确时终端以TCP连接localIP:localPort
        /// </summary>
        public static string SerializeUDPConnectParameter(string localIP, int localPort, string clientKey)
        {
            // The port is sent as decimal text. clientKey is sent as given; an empty key still
            // yields a trailing empty field.
            return Join(PlutoConstValue.UDP_SEPERATE, UDPCommunicatorCMD.GetConnetKey.ToString(), localIP, localPort.ToString(), clientKey);
        }
        #endregion

        #region 应答
        /// <summary>
        /// 解析搜索应答
        /// </summary>
        /// <param name="fields">应答的各字段</param>
        /// <param name="remoteIP">应答者的IP，即终端IP</param>
        /// <param name="clientKey">终端的连接密钥</param>
        /// <param name="info">终端信息</param>
        /// <returns>是搜索应答且格式正确返回true</returns>
        public static bool DeserializeUDPSearchParameter(string[] fields, string remoteIP, out string clientKey, out PlutoSystemIPInfo info)
        {
            // Set before the checks so that the out parameter has a value on the false path too.
            clientKey = "";
            // Both the tag check and the field-count check must pass. A valid search reply has
            // exactly 1 + 9 = 10 fields, with the terminal info starting at index 1.
            if (fields[0] != PlutoConstValue.PLUTO_SOFTWARE_TAG || !DeserializeClientInfo(fields, 1, out info))
            {
                info = null;
                return false;
            }
            // The IP field inside the reply is replaced by the address the datagram actually came
            // from, so the stored IP is the one that can be reached.
            info.IPAddress = remoteIP;
            clientKey = info.ClientKey;
            return true;
        }

        /// <summary>
        /// 解析读取IP的应答
        /// </summary>
        /// <param name="clientMAC">应答终端的MAC</param>
        public static bool DeserializeUDPReadIP(string[] fields, out string clientMAC, out PlutoSystemIPInfo info)
        {
            clientMAC = "";
            // A read-IP reply carries the command and the server MAC before the terminal info, so
            // the info starts at index 2 and the reply needs 2 + 9 = 11 fields.
            if (fields[0] != UDPCommunicatorReplyType.ReplyLCTUDPReadIP.ToString() || !DeserializeClientInfo(fields, 2, out info))
            {
                info = null;
                return false;
            }
            clientMAC = info.ClientMAC;
            return true;
        }

        /// <summary>
        /// 解析只带结果的应答(配置IP、连接)
        /// </summary>
        /// <param name="clientMAC">应答终端的MAC</param>
        /// <param name="result">结果，0为成功</param>
        public static bool DeserializeUDPResult(string[] fields, out string clientMAC, out byte result)
        {
            // Only a reply with exactly 4 fields is accepted. The MAC is taken from index 2
            // because index 1 is left empty in the connect reply.
            clientMAC = fields.Length == 4 ? fields[2] : "";
            result = 0xFF;
            // The result stays 0xFF only when the field count is wrong. If the count is 4 but the
            // text is not a byte, TryParse leaves 0, so callers must check the return value before
            // trusting result.
            return fields.Length == 4 && byte.TryParse(fields[3], out result);
        }

        /// <summary>
        /// 从first起的终端信息字段
        /// </summary>
        private static bool DeserializeClientInfo(string[] fields, int first, out PlutoSystemIPInfo info)
        {
            info = new PlutoSystemIPInfo();
            int port;
            // The count must match exactly, so extra or missing fields reject the reply. The port
            // must parse as an int; the other fields are taken as raw text.
            if (fields.Length != first + CLIENT_INFO_COUNT || !int.TryParse(fields[first + 1], out port))
            {
                return false;
            }
            info.Name = fields[first];
            info.Port = port;
            info.ClientKey = fields[first + 2];
            info.ClientMAC = fields[first + 3];
            // Only the exact text "1" means DHCP is on. Any other value, including "true", reads
            // as off.
            info.EnableDHCP = fields[first + 4] == "1";
            info.IPAddress = fields[first + 5];
            info.SubnetMask = fields[first + 6];
            info.Gateway = fields[first + 7];
            info.DNS = fields[first + 8];
            return true;
        }
        #endregion

        /// <summary>
        /// 真假的文本：1、0(UDP协议及网络参数共用)
        /// </summary>
        internal static string Flag(bool value)
        {
            // Shared with the parsers, which compare against "1", so both directions use the same
            // encoding.
            return value ? "1" : "0";
        }

        /// <summary>
        /// 以分隔符连接各项(UDP协议及网络参数共用)
        /// </summary>
        internal static string Join(char separator, params string[] fields)
        {
            // Fields "a", "", "c" become a, separator, separator, c. An empty field leaves two
            // separators side by side, as in the empty second field of the connect reply.
            return string.Join(separator.ToString(), fields);
        }
    }
}
