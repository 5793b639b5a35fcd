/*
 * Lists the machine's Ethernet and Wi-Fi IPv4 addresses as flat records holding address, mask,
 * first gateway, and adapter name, type and description. GetAdapterList queries the system on each
 * call and returns a new list, which is empty when no adapter qualifies.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Selvaren.Model
{
    public class netAdapterInfo
    {
        public string IP { get; set; }
        public string Gateway { get; set; }
        public string NetMask { get; set; }
        public string NetworkType { get; set; }
        public string NetworkName { get; set; }
        public string Description { get; set; }

        public static IList<netAdapterInfo> GetAdapterList()
        {
            List<netAdapterInfo> tempAdapterList = new List<netAdapterInfo>();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in nics)
            {
                // Only the interface type is tested, not OperationalStatus, so an adapter that is
                // down still appears if it keeps an IPv4 address, while loopback and tunnel
                // interfaces are left out.
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                    adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                    foreach (UnicastIPAddressInformation ip in adapterProperties.UnicastAddresses)
                    {
                        if (ip.IPv4Mask != null && ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            // One object per IPv4 address, so an adapter with several addresses
                            // gives one entry for each.
                            netAdapterInfo c = new netAdapterInfo();
                            c.IP = ip.Address.ToString();
                            // Only the first gateway is kept, and it can be an IPv6 address even
                            // for an IPv4 entry; with no gateway the field is null.
                            c.Gateway = adapterProperties.GatewayAddresses.Count > 0
                                ? adapterProperties.GatewayAddresses[0].Address.ToString()
                                : null;
                            c.NetworkName = adapter.Name;
                            c.NetworkType = adapter.NetworkInterfaceType.ToString();
                            c.NetMask = ip.IPv4Mask.ToString();
                            c.Description = adapter.Description;
                            tempAdapterList.Add(c);
                        }
                    }
                }
            }

            return tempAdapterList;
        }
    }
}
