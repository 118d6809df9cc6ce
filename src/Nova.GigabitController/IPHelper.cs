/*
 * Builds the list of local IPv4 settings: each connected Ethernet or Wi-Fi adapter gives one entry
 * per four-part numeric unicast address, tagged with that adapter's first usable gateway, its MAC
 * and its first DNS server. Each address is checked against the addresses the host name resolves
 * to; one that is missing there becomes the loopback constant, and only the first such placeholder
 * is kept across the whole list. If no adapter yields an entry but the host name resolves to
 * loopback, a single loopback entry is returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;

namespace Nova.GigabitController
{
    public class IPHelper
    {
        /// <summary>
        /// Static and not readonly; every placeholder and the fallback entry take this value.
        /// </summary>
        private static string Invalid_IPAddress = "127.0.0.1";

        /// <summary>
        /// Returns null only when the interface array is null; otherwise a list that can be empty,
        /// e.g. when no adapter is up and the host name does not resolve to loopback.
        /// </summary>
        public static List<ServerParameter> GetIPParameterList()
        {
            List<ServerParameter> results = new List<ServerParameter>();

            ServerParameter srvPara = null;

            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            if (networkInterfaces == null)
            {
                return null;
            }

            List<string> avaliableIPArray = new List<string>();
            //获取真实可用的IP
            GetAvaliableIPAddress(ref avaliableIPArray);
            string ipStr = "";
            string[] ipArry = null;

            int gatwayIndex = -1;
            PhysicalAddress physicalAddress = null;

            List<string> ipAddressPool = new List<string>();
            List<ServerParameter> tempSrvParaList = null;

            string serverGateway = "";
            string serverMAC = "";
            string serverDNS = "";//DNS地址

            foreach (NetworkInterface thisCard in networkInterfaces)
            {
                if (thisCard == null)
                {
                    continue;
                }

                //判断是否为物理网卡并且处于连接状态，如果状态不连接则丢弃
                if (!IsEthernetOrWireless(thisCard) || !IsConnected(thisCard))
                {
                    continue;
                }

                IPInterfaceProperties properties = thisCard.GetIPProperties();
                if (properties == null || properties.UnicastAddresses == null || properties.UnicastAddresses.Count <= 0)
                {
                    continue;
                }

                // Collects this adapter's candidates first, because gateway, MAC and DNS are found
                // only after the address loop and are then written into all of them.
                tempSrvParaList = new List<ServerParameter>();

                for (int ipIndex = 0; ipIndex < properties.UnicastAddresses.Count; ipIndex++)
                {
                    if (properties.UnicastAddresses[ipIndex] == null || properties.UnicastAddresses[ipIndex].Address == null)
                    {
                        continue;
                    }

                    ipStr = properties.UnicastAddresses[ipIndex].Address.ToString();
                    // Keeps only text that splits on '.' into exactly four integer parts, which
                    // drops IPv6 addresses; int.TryParse accepts any integer, so parts are not
                    // limited to 0–255.
                    ipArry = ipStr.Split('.');
                    if (ipArry == null || ipArry.Length != 4)
                    {
                        continue;
                    }

                    int temp = 0;
                    if (!int.TryParse(ipArry[0], out temp) || !int.TryParse(ipArry[1], out temp)
                        || !int.TryParse(ipArry[2], out temp) || !int.TryParse(ipArry[3], out temp))
                    {
                        continue;
                    }
                    srvPara = new ServerParameter();
                    srvPara.ServerIP = properties.UnicastAddresses[ipIndex].Address.ToString();

                    // A missing mask is stored as the all-zero mask string so the field is never
                    // null.
                    if (properties.UnicastAddresses[ipIndex].IPv4Mask == null)
                    {
                        srvPara.ServerSubnetMask = "0.0.0.0";
                    }
                    else
                    {
                        srvPara.ServerSubnetMask = properties.UnicastAddresses[ipIndex].IPv4Mask.ToString();
                    }
                    tempSrvParaList.Add(srvPara);
                }
                if (tempSrvParaList.Count <= 0)
                {
                    continue;
                }

                #region 网关&&MAC&&DNS

                // Takes the first gateway passing the same four-part test; with none, e.g. only an
                // IPv6 gateway, the all-zero string is used.
                gatwayIndex = -1;
                for (int gateIndex = 0; gateIndex < properties.GatewayAddresses.Count; gateIndex++)
                {
                    ipStr = properties.GatewayAddresses[gateIndex].Address.ToString();
                    ipArry = ipStr.Split('.');
                    if (ipArry.Length != 4)
                    {
                        continue;
                    }

                    int temp = 0;
                    if (!int.TryParse(ipArry[0], out temp) || !int.TryParse(ipArry[1], out temp)
                        || !int.TryParse(ipArry[2], out temp) || !int.TryParse(ipArry[3], out temp))
                    {
                        continue;
                    }
                    gatwayIndex = gateIndex;
                    break;
                }
                if (gatwayIndex == -1 || properties.GatewayAddresses[gatwayIndex] == null || properties.GatewayAddresses[gatwayIndex].Address == null)
                {
                    serverGateway = "0.0.0.0";
                }
                else
                {
                    serverGateway = properties.GatewayAddresses[gatwayIndex].Address.ToString();
                }

                // PhysicalAddress.ToString gives the hex digits with no separators; a null address
                // becomes an empty string.
                physicalAddress = thisCard.GetPhysicalAddress();
                if (physicalAddress == null)
                {
                    serverMAC = "";
                }
                else
                {
                    serverMAC = physicalAddress.ToString();
                }

                serverDNS = "";
                // Takes the first non-null DNS server without the four-part test, so it can be an
                // IPv6 address.
                if (properties.DnsAddresses.Count > 0)
                {
                    for (int dnsIndex = 0; dnsIndex < properties.DnsAddresses.Count; dnsIndex++)
                    {
                        if (properties.DnsAddresses[dnsIndex] == null)
                        {
                            continue;
                        }
                        serverDNS = properties.DnsAddresses[dnsIndex].ToString();
                        break;
                    }
                }

                #endregion

                // Example: an adapter has A and B and only A resolves, so A stays and B becomes
                // loopback; a later adapter's unresolved C then finds loopback in the pool and is
                // removed, and paraIndex-- makes the loop revisit the slot the next element slid
                // into.
                for (int paraIndex = 0; paraIndex < tempSrvParaList.Count; paraIndex++)
                {
                    if (avaliableIPArray.Contains(tempSrvParaList[paraIndex].ServerIP) == false)
                    {
                        if(ipAddressPool.Contains(Invalid_IPAddress)==true)
                        {
                            tempSrvParaList.RemoveAt(paraIndex--);
                            continue;
                        }
                        tempSrvParaList[paraIndex].ServerIP = Invalid_IPAddress;
                    }
                    tempSrvParaList[paraIndex].ServerGateway = serverGateway;
                    tempSrvParaList[paraIndex].ServerMAC = serverMAC;
                    tempSrvParaList[paraIndex].ServerDNS = serverDNS;
                    ipAddressPool.Add(tempSrvParaList[paraIndex].ServerIP);
                }
                results.AddRange(tempSrvParaList);
            }
            // The fallback entry leaves ServerDNS unset and uses the all-zero string for gateway
            // and mask.
            if(results.Count<=0 && avaliableIPArray.Contains(Invalid_IPAddress)==true)
            {
               srvPara = new ServerParameter();
                    srvPara.ServerIP = IPHelper.Invalid_IPAddress;
                    srvPara.ServerGateway = "0.0.0.0";
                    srvPara.ServerSubnetMask = "0.0.0.0";
                    srvPara.ServerMAC = "";
                    results.Add(srvPara);
            }
            return results;
        }

        /// <summary>
        /// 打印日志
        /// </summary>
        /// <param name="info"></param>
        private static void SaveLogInfo(string info)
        {
            // Creates the Debug folder if missing, then writes one time-stamped line and flushes
            // and closes the listener, so no file handle stays open between calls.
            string path =Application.StartupPath+ @"\Debug\Test.txt";
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }
            TextWriterTraceListener logListener = new TextWriterTraceListener(path, "Log");
            info = DateTime.Now.ToLongTimeString() + " -- " + info;
            logListener.WriteLine(info);
            logListener.Flush();
            logListener.Close();

        }

        /// <summary>
        /// Clears the list, then adds each host-name address whose text has four integer parts; any
        /// exception is swallowed, keeping only what was added before it.
        /// </summary>
        private static void GetAvaliableIPAddress(ref List<string> ipArray)
        {
            ipArray.Clear();
            try
            {
                IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
                string ipStr;
                foreach (IPAddress ip in ips)
                {
                    ipStr = ip.ToString();
                    string[] ipArry = ipStr.Split('.');
                    if (ipArry.Length == 4)
                    {
                        int temp = 0;
                        if (int.TryParse(ipArry[0], out temp) && int.TryParse(ipArry[1], out temp)
                            && int.TryParse(ipArry[2], out temp) && int.TryParse(ipArry[3], out temp))
                        {
                            ipArray.Add(ipStr);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 网卡是否连接
        /// </summary>
        /// <param name="nic"></param>
        /// <returns></returns>
        private static bool IsConnected(NetworkInterface nic)
        {
            // Only Up counts; Down, Dormant, Testing and every other state are rejected.
            return nic.OperationalStatus == OperationalStatus.Up;
        }

        /// <summary>
        /// 判断标准网卡(有线网卡和无线网卡)
        /// </summary>
        private static bool IsEthernetOrWireless(NetworkInterface nic)
        {
            // Only these two type values pass, so Loopback, Tunnel and distinct values such as
            // GigabitEthernet are rejected.
            return nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211;
        }
    }
}
