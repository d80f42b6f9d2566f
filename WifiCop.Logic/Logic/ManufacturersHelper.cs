using System;
using System.Collections.Generic;
using System.IO;
using WifiCop.Models;

namespace WifiCop.Logic
{
    /// <summary>
    /// Names a device's manufacturer from the first three bytes of its MAC address, as the IEEE
    /// OUI list oui.txt beside the program gives them.
    /// </summary>
    public class ManufacturersHelper
    {
        public static readonly ManufacturersHelper Get = new ManufacturersHelper();

        private Dictionary<string, string> _vendors;

        /// <summary>
        /// An unlisted prefix gives an empty name.
        /// </summary>
        public string this[WifiDeviceModel device]
        {
            get
            {
                if (_vendors == null)
                    _vendors = LoadVendors();
                string vendor;
                return _vendors.TryGetValue(device.MacAddress.Substring(0, 8), out vendor) ? vendor : string.Empty;
            }
        }

        private static Dictionary<string, string> LoadVendors()
        {
            // Lines such as "00-1B-63   (hex)		Vendor" give the prefix in the same form as
            // WifiDeviceModel.MacAddress.
            var vendors = new Dictionary<string, string>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "oui.txt");
            foreach (var line in File.ReadLines(path))
            {
                int hex = line.IndexOf("(hex)");
                if (hex > 0)
                    vendors[line.Substring(0, hex).Trim()] = line.Substring(hex + 5).Trim();
            }
            return vendors;
        }
    }
}
