using System.Net.NetworkInformation;

namespace XMUtils.Utils
{
    public static class NetHelper
    {
        /// <summary>
        /// The first non-loopback interface's MAC address as hex, or "" when there is none.
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                string mac = ni.GetPhysicalAddress().ToString();
                if (mac != "")
                    return mac;
            }
            return "";
        }
    }
}
