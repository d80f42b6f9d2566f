using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WifiCop.HardwareInspect;
using WifiCop.Logic;
using WifiCop.Logic.Storage;
using WifiCop.Models;
using WifiCop.Properties;

namespace WifiCop {
    /// <summary>
    /// The main window: lists the stored devices, then scans the saved adapter's network in
    /// rounds while it is open.
    /// </summary>
    public partial class FormConnections : Form {
        private const int PauseBetweenRounds = 5000;

        private readonly Scanner _scanner = new Scanner();

        /// <summary>
        /// Every listed device by MAC address; only the scanning thread touches it after Load.
        /// </summary>
        private readonly Dictionary<string, WifiDeviceModel> _devices = new Dictionary<string, WifiDeviceModel>();

        /// <summary>
        /// The MAC addresses that answered in the current round.
        /// </summary>
        private readonly HashSet<string> _seen = new HashSet<string>();

        /// <summary>
        /// Set when the window closes, which ends the rounds.
        /// </summary>
        private volatile bool _closed;

        public FormConnections() {
            InitializeComponent();
            _scanner.AddressScanned += scanner_AddressScanned;
        }

        private void FormConnections_Load(object sender, EventArgs e) {
            foreach (var device in DeviceStorage.Singleton.AllDevices) {
                _devices[device.MacAddress] = device;
                computersListControl.UpdateDevice(device);
            }
            new Thread(ScanRounds) { IsBackground = true }.Start();
            Task.Run(() => {
                if (CheckNewVersion.NewVersionAvailable())
                    this.SafeInvoke(() => MessageBox.Show(this, "A newer version of WiFi Cop is available.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information));
            });
        }

        private void ScanRounds() {
            try {
                while (!_closed) {
                    _seen.Clear();
                    _scanner.Scan(Settings.Default.NetworkInterfaceId);
                    // A listed device that did not answer in this round is offline.
                    foreach (var device in _devices.Values.Where(d => !_seen.Contains(d.MacAddress)).ToList()) {
                        device.Status = DeviceStatus.Offline;
                        this.SafeInvoke(() => computersListControl.UpdateItemAppearance(device));
                    }
                    Thread.Sleep(PauseBetweenRounds);
                }
            }
            catch (InvalidOperationException) when (_closed) {
                // The window closed during a round.
            }
        }

        private void scanner_AddressScanned(object sender, AddressScannedEventArgs e) {
            var device = e.Device;
            bool firstTime = !_devices.ContainsKey(device.MacAddress);
            _devices[device.MacAddress] = device;
            _seen.Add(device.MacAddress);
            this.SafeInvoke(() => {
                computersListControl.UpdateDevice(device);
                // An unknown device seen for the first time in this run raises the alert dialog.
                if (firstTime && !device.WhiteListed && Settings.Default.ShowAlerts)
                    computersListControl.ShowDeviceEditForm(device);
            });
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            _closed = true;
            base.OnFormClosed(e);
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e) {
            computersListControl.Clear();
        }
    }
}
