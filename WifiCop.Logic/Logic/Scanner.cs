using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using WifiCop.HardwareInspect;
using WifiCop.Logic.Storage;
using WifiCop.Models;

namespace WifiCop.Logic
{
	/// <summary>
	/// Scans an adapter's IPv4 network for devices that answer a ping.
	/// </summary>
	public class Scanner
	{
        private static readonly Regex MacPattern = new Regex("([0-9A-Fa-f]{2}[:-]){5}[0-9A-Fa-f]{2}");

        /// <summary>
        /// Raised on the scanning thread for each address that answered.
        /// </summary>
        public event EventHandler<AddressScannedEventArgs> AddressScanned;

        /// <summary>
        /// One round: every address of the range is pinged at once. A device that answers is the
        /// stored one with its MAC, or else a new unknown one; it is marked Online and seen now.
        /// </summary>
        public void Scan(string networkInterfaceId)
        {
            var info = IpHelper.GetNetworkIpRange(networkInterfaceId);
            var pings = info.Range.Select(address => new { Address = address, Reply = new Ping().SendPingAsync(address, 1000) }).ToList();
            foreach (var ping in pings)
            {
                if (ping.Reply.Result.Status != IPStatus.Success)
                    continue;
                // The machine's own address is not in its ARP table, so its adapter gives the MAC.
                byte[] mac = ping.Address.Equals(info.OwnIP)
                    ? NetworkInterface.GetAllNetworkInterfaces().First(ni => ni.Id == networkInterfaceId).GetPhysicalAddress().GetAddressBytes()
                    : GetMacAddress(ping.Address);
                if (mac == null)
                    continue;

                var device = DeviceStorage.Singleton[mac] ?? new WifiDeviceModel { MacAddressBytes = mac };
                device.Address = ping.Address;
                device.Status = DeviceStatus.Online;
                device.LastSeen = DateTime.Now;
                if (AddressScanned != null)
                    AddressScanned(this, new AddressScannedEventArgs { Device = device });
            }
        }

        /// <summary>
        /// Reads the address's entry from "arp -a", whose six hex pairs are split by ':' on Linux
        /// and by '-' on Windows; null when there is none.
        /// </summary>
        private static byte[] GetMacAddress(IPAddress address)
        {
            var startInfo = new ProcessStartInfo("arp", "-a " + address)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (var process = Process.Start(startInfo))
            {
                var match = MacPattern.Match(process.StandardOutput.ReadToEnd());
                if (!match.Success)
                    return null;
                return match.Value.Split(':', '-').Select(b => Convert.ToByte(b, 16)).ToArray();
            }
        }
	}
}
