/*
 * Works out which IPv4 addresses share a network adapter's subnet, given the adapter's id.
 * CheckNetworkIsFine tells whether the adapter is up with a masked IPv4 address. GetNetworkIpRange
 * takes that address and mask, derives the subnet's first and last addresses, and lists the
 * addresses strictly between them by counting as 32-bit integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace WifiCop
{
    public class IpHelper
    {
        public static bool CheckNetworkIsFine(string networkId)
        {
            var wifi = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(ni => ni.Id == networkId);
            if (wifi == null) return false;
            // An adapter that is down, or that has no IPv4 address with a mask, gives false.
            if (wifi.OperationalStatus != OperationalStatus.Up) return false;
            foreach (var addr in wifi.GetIPProperties().UnicastAddresses)
            {
                if (addr.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && addr.IPv4Mask != null)
                {
                    return true;
                }
            }
            return false;
        }

        public static ScanInformation GetNetworkIpRange(string networkId)
        {
            IPAddress ownAddr = null;
            IPAddress mask = null;
            
            var wifi =
                NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(ni => ni.Id == networkId);

            if (wifi == null) return new ScanInformation() {OwnIP = new IPAddress(0), Range = new List<IPAddress>(), Mask = new IPAddress(0)};

            // When the adapter has several IPv4 addresses, the last one listed is kept.
            foreach (var addr in wifi.GetIPProperties().UnicastAddresses)
            {
                if (addr.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ownAddr = addr.Address;
                    mask = addr.IPv4Mask;
                }
            }
            if (mask == null) throw new System.ApplicationException("No wireless interfaces found");
            var firstIp = GetFirstAddress(ownAddr, mask);
            var lastIp = GetLastAddress(ownAddr, mask);
            var range = new List<IPAddress>();
            for (uint u = GetUIntFromIPAddress(firstIp) + 1; u < GetUIntFromIPAddress(lastIp); u++)
            {
                range.Add(GetIPAddressFromUInt(u));
            }
            return new ScanInformation() { Range = range, OwnIP = ownAddr, Mask = mask };
        }

        private static IPAddress GetIPAddressFromUInt(uint i)
        {
            // On a little-endian machine, reversing the bytes puts the integer in network order,
            // so 0xC0A80101 becomes 192.168.1.1.
            return new IPAddress(BitConverter.GetBytes(i).Reverse().ToArray());
        }

        private static uint GetUIntFromIPAddress(IPAddress from)
        {
            return BitConverter.ToUInt32(from.GetAddressBytes().Reverse().ToArray(), 0);
        }

        private static IPAddress GetFirstAddress(IPAddress own, IPAddress mask)
        {
            var b = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                b[i] = (byte) (own.GetAddressBytes()[i] & mask.GetAddressBytes()[i]);
            }
            return new IPAddress(b);
        }

        private static IPAddress GetLastAddress(IPAddress own, IPAddress mask)
        {
            var b = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                b[i] = (byte)(own.GetAddressBytes()[i] | ~mask.GetAddressBytes()[i]);
            }
            return new IPAddress(b);
        }
        
    }
}
