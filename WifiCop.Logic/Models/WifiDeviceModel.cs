using System;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace WifiCop.Models
{
    /// <summary>
    /// Offline comes first, so a device loaded from the whitelist file is Offline until seen.
    /// </summary>
    public enum DeviceStatus
    {
        Offline,
        Online
    }

    /// <summary>
    /// A device seen on the network or kept in whitelist.xml; the MAC address identifies it.
    /// </summary>
    public class WifiDeviceModel
    {
        [XmlIgnore]
        public IPAddress Address { get; set; }

        /// <summary>
        /// Address as text, the form XmlSerializer can write.
        /// </summary>
        [XmlElement("Address")]
        public string AddressText
        {
            get { return Address == null ? null : Address.ToString(); }
            set { Address = value == null ? null : IPAddress.Parse(value); }
        }

        public string DeviceName { get; set; }

        public string MacAddress { get; set; }

        [XmlIgnore]
        public byte[] MacAddressBytes
        {
            get { return MacAddress.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray(); }
            set { MacAddress = ConvertBytesToMac(value); }
        }

        [XmlIgnore]
        public DeviceStatus Status { get; set; }

        public DateTime LastSeen { get; set; }

        public string LastSeenString
        {
            get { return LastSeen == DateTime.MinValue ? string.Empty : LastSeen.ToString(); }
        }

        public bool WhiteListed { get; set; }

        /// <summary>
        /// The text form of a MAC address, such as 00-1B-63-84-45-E6.
        /// </summary>
        public static string ConvertBytesToMac(byte[] mac)
        {
            return BitConverter.ToString(mac);
        }
    }
}
