/*
 * Plain property bag of network settings; every member is a string except _port, and nothing here
 * parses or checks the addresses.
 */
using System;

namespace Selvaren.Model
{
    public class netNetworkSetting
    {
        public string _server_ip { get; set; }
        public Int32 _port { get; set; }
        public string _ssid { get; set; }
        public string _security_mode { get; set; }
        public string _encrypt_type { get; set; }
        public string _wskey { get; set; }
        public string _local_ip { get; set; }
        public string _network_ip_mask { get; set; }
        public string _defult_getway { get; set; }
    }
}
