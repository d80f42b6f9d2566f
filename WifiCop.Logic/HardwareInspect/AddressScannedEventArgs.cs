using System;
using WifiCop.Models;

namespace WifiCop.HardwareInspect
{
    /// <summary>
    /// The device behind an address that answered a scan.
    /// </summary>
    public class AddressScannedEventArgs : EventArgs
    {
        public WifiDeviceModel Device { get; set; }
    }
}
