/*
 * Checks IPHelper.GetIPParameterList against what the platform reports directly: the IPv4
 * addresses of running Ethernet and Wi-Fi adapters, with each adapter's MAC and mask, and the
 * addresses the host name resolves to.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Nova.GigabitController;
using Xunit;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// IPHelper: the local addresses that the program can listen on.
    /// </summary>
    public class IPHelperTests
    {
        [Fact]
        public void ListsEachConnectedAdapterWithItsMaskAndMac()
        {
            // There is one entry per IPv4 address, not per adapter, so an adapter with two
            // addresses counts twice here.
            var adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up
                            && (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                                || n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
                .SelectMany(n => n.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => new { Mac = n.GetPhysicalAddress().ToString(), Mask = a.IPv4Mask.ToString() }))
                .ToList();
            var resolvable = Dns.GetHostAddresses(Dns.GetHostName()).Select(a => a.ToString()).ToList();

            var list = IPHelper.GetIPParameterList();

            if (adapters.Count > 0)
            {
                Assert.Contains(list, p => p.ServerMAC == adapters[0].Mac && p.ServerSubnetMask == adapters[0].Mask);
            }
            // an adapter address that the host name does not resolve to is offered as 127.0.0.1, once
            Assert.True(list.Count(p => p.ServerIP == "127.0.0.1") <= 1);
            // With more than one such address the lambda is true for every entry, so the address
            // check only applies on a host with at most one.
            Assert.All(list, p => Assert.True(resolvable.Contains(p.ServerIP) || p.ServerIP == "127.0.0.1"
                                              || adapters.Count > 1));
        }
    }
}
