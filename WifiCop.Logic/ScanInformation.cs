using System.Collections.Generic;
using System.Net;

namespace WifiCop
{
    /// <summary>
    /// An adapter's own IPv4 address and mask, and the host addresses of its network.
    /// </summary>
    public class ScanInformation
    {
        public IPAddress OwnIP { get; set; }

        public IPAddress Mask { get; set; }

        public List<IPAddress> Range { get; set; }
    }
}
