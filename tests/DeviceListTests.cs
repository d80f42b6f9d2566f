/*
 * Tests the device side of the program: the new-device dialog writing whitelist.xml, lookups and
 * loading in DeviceStorage, the rows, colours and menu of ComputersListControl, and the
 * manufacturer lookup. The tests share the storage singleton, the file and Settings.Default, so
 * each test starts from an emptied store, and tests that change a setting put it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using WifiCop.Controls;
using WifiCop.Forms;
using WifiCop.Logic;
using WifiCop.Logic.Storage;
using WifiCop.Models;
using WifiCop.Properties;
using Xunit;

namespace WifiCop.Tests
{
    /// <summary>
    /// The device list, the device dialog, the whitelist storage and the manufacturer.
    /// </summary>
    public class DeviceListTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this empties the stored list and saves it
        /// before every test.
        /// </summary>
        public DeviceListTests()
        {
            DeviceStorage.Singleton.AllDevices = new List<WifiDeviceModel>();
            DeviceStorage.Singleton.SaveDevices();
        }

        /// <summary>
        /// The MAC is given with colons but set as bytes, so ConvertBytesToMac produces the text:
        /// "08:00:27:77:00:02" becomes "08-00-27-77-00-02". The device starts Online and seen now.
        /// </summary>
        private static WifiDeviceModel Device(string mac, string ip)
        {
            var bytes = mac.Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
            return new WifiDeviceModel { MacAddressBytes = bytes, Address = IPAddress.Parse(ip), Status = DeviceStatus.Online, LastSeen = DateTime.Now };
        }

        [Fact]
        public void DialogAddWhitelistsTheDeviceUnderTheTypedNameInTheFile()
        {
            // The 08-00-27 prefix is listed, so the dialog shows a manufacturer.
            var device = Device("08:00:27:77:00:02", "10.213.77.2");
            var dialog = new FormNewDevice(device);
            dialog.Show();
            Assert.Equal("PCS Systemtechnik GmbH", Ui.Find<TextBox>(dialog, "textBoxManufacturer").Text);
            Ui.Find<TextBox>(dialog, "textBoxName").Text = "Laptop";
            Ui.Find<Button>(dialog, "buttonAdd").PerformClick();

            // Add disposes the dialog. The file is then read directly rather than through the
            // singleton, to check what was written.
            Assert.True(dialog.IsDisposed);
            var stored = DeviceStorage.LoadDevicesListModel("whitelist.xml").Single();
            Assert.Equal("Laptop", stored.DeviceName);
            Assert.True(stored.WhiteListed);
            Assert.Equal("08-00-27-77-00-02", stored.MacAddress);
            Assert.Equal(IPAddress.Parse("10.213.77.2"), stored.Address);
            // The dates are compared as LastSeenString, so any sub-second difference after the XML
            // round trip is ignored.
            Assert.Equal(device.LastSeenString, stored.LastSeenString);
        }

        [Fact]
        public void DialogIgnoreStoresNothingAndItsTickedBoxTurnsAlertsOff()
        {
            // Alerts start on, because Settings.Default is shared with other tests.
            Settings.Default.ShowAlerts = true;
            var dialog = new FormNewDevice(Device("02:77:00:00:00:03", "10.213.77.3"));
            dialog.Show();
            // The 02-77-00 prefix is not listed, so the manufacturer box stays empty.
            Assert.Equal("", Ui.Find<TextBox>(dialog, "textBoxManufacturer").Text);
            Ui.Find<Button>(dialog, "buttonIgnore").PerformClick();
            // Ignore with the box unticked leaves alerts on; only the ticked box turns them off.
            Assert.True(Settings.Default.ShowAlerts);

            dialog = new FormNewDevice(Device("02:77:00:00:00:03", "10.213.77.3"));
            dialog.Show();
            Ui.Find<CheckBox>(dialog, "checkBoxDontDisplayAgain").Checked = true;
            Ui.Find<Button>(dialog, "buttonIgnore").PerformClick();
            Assert.False(Settings.Default.ShowAlerts);
            Assert.Empty(DeviceStorage.LoadDevicesListModel("whitelist.xml"));
            // Puts the shared setting back for later tests.
            Settings.Default.ShowAlerts = true;
        }

        [Fact]
        public void StorageFindsADeviceByMacTextBytesAndAnEqualAddress()
        {
            var device = Device("08:00:27:77:00:02", "10.213.77.2");
            DeviceStorage.Singleton.Whitelist(device);
            // One stored object is found by its dashed text, by its raw bytes and by a separately
            // parsed IPAddress, so the address match goes by value.
            Assert.Same(device, DeviceStorage.Singleton["08-00-27-77-00-02"]);
            Assert.Same(device, DeviceStorage.Singleton[new byte[] { 0x08, 0x00, 0x27, 0x77, 0x00, 0x02 }]);
            Assert.Same(device, DeviceStorage.Singleton[IPAddress.Parse("10.213.77.2")]);
            // An address or MAC that was never whitelisted gives null.
            Assert.Null(DeviceStorage.Singleton[IPAddress.Parse("10.213.77.3")]);
            Assert.Null(DeviceStorage.Singleton["02-77-00-00-00-03"]);

            // A damaged file is not taken for an empty whitelist, which the next save would write over.
            System.IO.File.WriteAllText(DeviceStorage.GetFileName("damaged.xml"), "<ArrayOfWifiDeviceModel><WifiDeviceModel>");
            Assert.Throws<InvalidOperationException>(() => DeviceStorage.LoadDevicesListModel("damaged.xml"));
        }

        [Fact]
        public void ListShowsUnknownDevicesPinkByAddressAndWhitelistedOnesWhiteByName()
        {
            using (var control = new ComputersListControl())
            {
                var list = Ui.Find<ListView>(control, "listViewComputers");
                var unknown = Device("08:00:27:77:00:02", "10.213.77.2");
                control.UpdateDevice(unknown);
                // Rows are keyed by the IP text, and with no DeviceName the first column shows the
                // address too.
                var row = list.Items["10.213.77.2"];
                Assert.Equal(new[] { "Device", "Mac Address", "IP Address", "Status", "Last Seen", "Manufacturer" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "10.213.77.2", "08-00-27-77-00-02", "10.213.77.2", "Online", unknown.LastSeenString, "PCS Systemtechnik GmbH" },
                    row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // A device that is not whitelisted shows light pink.
                Assert.Equal(Color.LightPink, row.BackColor);

                unknown.DeviceName = "Laptop";
                unknown.WhiteListed = true;
                unknown.Status = DeviceStatus.Offline;
                // Updating the same device changes its row in place: there is still one row, and
                // the row taken earlier now shows the name, Offline and white.
                control.UpdateDevice(unknown);
                Assert.Single(list.Items);
                Assert.Equal("Laptop", row.Text);
                Assert.Equal("Offline", row.SubItems[3].Text);
                Assert.Equal(Color.White, row.BackColor);

                // A device with no Address still gets its own row, with an empty IP cell.
                control.UpdateDevice(new WifiDeviceModel { MacAddress = "02-77-00-00-00-04" });
                Assert.Equal("", list.Items[1].SubItems[2].Text);
            }
        }

        [Fact]
        public void MenuWhitelistsRemovesHidesAndClearEmptiesListAndFile()
        {
            using (var form = new Form())
            {
                var control = new ComputersListControl();
                form.Controls.Add(control);
                form.Show();
                var list = Ui.Find<ListView>(control, "listViewComputers");
                var menu = list.ContextMenuStrip.Items;
                var laptop = Device("08:00:27:77:00:02", "10.213.77.2");
                var printer = Device("02:77:00:00:00:03", "10.213.77.3");
                control.UpdateDevice(laptop);
                control.UpdateDevice(printer);

                // Double-clicking opens FormNewDevice on the same device object. Closing the
                // dialog without Add leaves the device off the whitelist.
                list.Items["10.213.77.2"].Selected = true;
                Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
                var dialog = Application.OpenForms.OfType<FormNewDevice>().Single();
                Assert.Same(laptop, dialog.Device);
                dialog.Close();
                Assert.False(laptop.WhiteListed);

                // The laptop row stays selected, so Add acts on both rows and both devices reach
                // the file.
                list.Items["10.213.77.3"].Selected = true;
                menu["addToWhitelistToolStripMenuItem"].PerformClick();
                Assert.True(laptop.WhiteListed && printer.WhiteListed);
                Assert.Equal(2, DeviceStorage.LoadDevicesListModel("whitelist.xml").Count(d => d.WhiteListed));
                Assert.Equal(Color.White, list.Items["10.213.77.3"].BackColor);

                // With only the printer selected, Remove turns it pink again, and it stays in the
                // file unlisted.
                list.Items["10.213.77.2"].Selected = false;
                menu["removeFromWhitelistToolStripMenuItem"].PerformClick();
                Assert.False(printer.WhiteListed);
                Assert.Equal(Color.LightPink, list.Items["10.213.77.3"].BackColor);
                Assert.False(DeviceStorage.LoadDevicesListModel("whitelist.xml").Single(d => d.MacAddress == printer.MacAddress).WhiteListed);

                // Hide drops the printer's row and its file entry, but a later update adds the row
                // back.
                menu["hideDeviceToolStripMenuItem"].PerformClick();
                Assert.Null(list.Items["10.213.77.3"]);
                Assert.Equal(new[] { laptop.MacAddress }, DeviceStorage.LoadDevicesListModel("whitelist.xml").Select(d => d.MacAddress));
                control.UpdateDevice(printer);
                Assert.NotNull(list.Items["10.213.77.3"]);

                // Clear empties the rows, the singleton's list and the file.
                control.Clear();
                Assert.Empty(list.Items);
                Assert.Empty(DeviceStorage.Singleton.AllDevices);
                Assert.Empty(DeviceStorage.LoadDevicesListModel("whitelist.xml"));
            }
        }

        [Fact]
        public void ManufacturerIsTheVendorListedForTheMacPrefixOrEmpty()
        {
            // The first three bytes choose the vendor. An unlisted prefix gives an empty string,
            // not null.
            Assert.Equal("PCS Systemtechnik GmbH", ManufacturersHelper.Get[Device("08:00:27:77:00:02", "10.213.77.2")]);
            Assert.Equal("", ManufacturersHelper.Get[Device("02:77:00:00:00:03", "10.213.77.3")]);
        }
    }
}
