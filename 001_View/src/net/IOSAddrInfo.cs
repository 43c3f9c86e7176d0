using System.Net;
using System.Net.Sockets;

namespace net
{
    /// <summary>
    /// Host name resolution for iOS, where the network may be IPv6 only: the system resolver
    /// gives the addresses usable on the current network.
    /// </summary>
    public static class IOSAddrInfo
    {
        public static IPAddress[] ResolveIOSAddress(string host, out AddressFamily family)
        {
            IPAddress[] addrList = Dns.GetHostAddresses(host);
            family = addrList.Length > 0 ? addrList[0].AddressFamily : AddressFamily.Unknown;
            return addrList;
        }
    }
}
