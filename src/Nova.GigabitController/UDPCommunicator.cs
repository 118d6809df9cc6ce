/*
 * Defines the codes for UDP device commands and for the device reply types. Each reply value
 * equals the command it answers: 0 search, 1 connection key, 2 configure IP, 3 read IP.
 */
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    public enum UDPCommunicatorCMD : int
    {
        SearchMark = 0,                      //搜索标志
        GetConnetKey = 1,                    //获得连接密钥
        UDPConfigIP = 2,                     //UDP配置IP
        UDPReadIP = 3                        //UDP读取IP
    }

    public enum UDPCommunicatorReplyType : int
    {
        ReplyLCTSearchMark = 0,              // 设备响应“搜索标志”
        ReplyLCTGetConnetKey = 1,            // 设备响应“获得连接密钥”
        ReplyLCTUDPConfigIP = 2,             // 设备响应“UDP配置IP”
        ReplyLCTUDPReadIP = 3                // 设备响应“UDP读取IP”
    }
}
