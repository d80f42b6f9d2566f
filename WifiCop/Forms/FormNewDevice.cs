/*
 * Shows a detected device's name, IP, MAC address and looked-up manufacturer, with only the name
 * editable. Add copies the edited name into the device, whitelists it through the shared
 * DeviceStorage instance and closes the form. Ignore just closes it. Either way, the close passes
 * through OnFormClosed, where the checkbox is read.
 */
using System;
using System.Windows.Forms;
using WifiCop.Models;
using WifiCop.Properties;
using WifiCop.Logic;
using WifiCop.Logic.Storage;

namespace WifiCop.Forms {
    public partial class FormNewDevice : Form {
        public FormNewDevice() {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent has created the text
        /// boxes before they are filled. The manufacturer text comes from an indexer lookup keyed
        /// on the whole device model.
        /// </summary>
        public FormNewDevice(WifiDeviceModel device) : this() {
            Device = device;
            textBoxName.Text = device.DeviceName;
            textBoxIP.Text = Convert.ToString(device.Address);
            textBoxMacAddress.Text = device.MacAddress;
            textBoxManufacturer.Text = ManufacturersHelper.Get[device];
        }

        private WifiDeviceModel _device;
        public WifiDeviceModel Device {
            get {
                return _device;
            }
            set {
                _device = value;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e) {
            // Only the name is written back, because the IP, MAC and manufacturer boxes are
            // read-only.
            Device.DeviceName = textBoxName.Text;
            DeviceStorage.Singleton.Whitelist(Device);
            Close();
        }

        private void buttonIgnore_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Closing with "Don't pop-up this dialog again" ticked turns the alerts off for good.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e) {
            if (checkBoxDontDisplayAgain.Checked) {
                Settings.Default.ShowAlerts = false;
                Settings.Default.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
