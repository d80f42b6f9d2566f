/*
 * Shows scanned network devices as rows of a details list, one row per address text, and lets the
 * user whitelist, rename, unwhitelist or hide them from a context menu. UpdateDevice makes sure a
 * row exists for the device's address, then UpdateItemAppearance fills that row from the model.
 * The row dictionary and the list view are kept in step: every path that adds or removes a row
 * changes both. Menu actions write through DeviceStorage.Singleton and then redraw the rows they
 * touched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WifiCop.Controls;
using WifiCop.Forms;
using WifiCop.HardwareInspect;
using WifiCop.Logic;
using WifiCop.Logic.Storage;
using WifiCop.Models;
using WifiCop.Properties;

namespace WifiCop.Controls
{
    public partial class ComputersListControl : UserControl
    {
        /// <summary>
        /// Row lookup keyed by the address text, which is also stored as each item's Name so hiding
        /// can remove the entry through item.Name.
        /// </summary>
        private readonly Dictionary<string, ListViewItem> _listItems = new Dictionary<string, ListViewItem>();

        public ComputersListControl()
        {
            InitializeComponent();
		}

        private void ShowDevices(AddressScannedEventArgs e)
        {
            UpdateDevice(e.Device);
        }

        /// <summary>
        /// A null Address maps to the empty key, so all devices without an address share one row
        /// and the last update decides what it shows.
        /// </summary>
        public void UpdateDevice(WifiDeviceModel device)
        {
            var ip = "";
            
            if (device.Address != null)
                ip = device.Address.ToString();

            if (!_listItems.ContainsKey(ip))
            {
                var item = new ListViewItem {Name = ip};

                _listItems[ip] = item;
				listViewComputers.Items.Add(item);
            }

            UpdateItemAppearance(device);
        }

        public void UpdateItemAppearance(WifiDeviceModel device)
        {
            // A device whose address is not known yet has its row under empty text.
            var ip = Convert.ToString(device.Address);
            if (!_listItems.ContainsKey(ip))
                return;
            
            var item = _listItems[ip];
            // Clearing also drops the item's own text, so Text is set again below before the other
            // columns are added.
            item.SubItems.Clear();

            if (device.WhiteListed)
            {
                item.BackColor = Color.White;
            }
            else
                item.BackColor = Color.LightPink;

            item.Text = string.IsNullOrEmpty(device.DeviceName) ? ip : device.DeviceName;
            item.Tag = device;

            // The order matches the column headers after Device: Mac Address, IP Address, Status,
            // Last Seen, Manufacturer.
            item.SubItems.AddRange(new[]
                                   	{
                                   		device.MacAddress, 
                                   		ip, 
                                   		device.Status.ToString(), 
                                   		device.LastSeenString,
                                   		ManufacturersHelper.Get[device]
                                   	});
        }
       

        private void scanner_AddressScanned(object sender, AddressScannedEventArgs e)
        {
        }

       

        /// <summary>
        /// With nothing selected, the menu is cancelled and does not open. Otherwise the first
        /// selected device decides whether Add or Change Name and Remove are shown. Hide is always
        /// offered.
        /// </summary>
        private void contextMenuStripDevices_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CurrentDevice != null)
            {
                addToWhitelistToolStripMenuItem.Visible = !CurrentDevice.WhiteListed;
                changeDeviceNameToolStripMenuItem.Visible = CurrentDevice.WhiteListed;
                removeFromWhitelistToolStripMenuItem.Visible = CurrentDevice.WhiteListed;
            }
            else
                e.Cancel = true;
        }

		/// <summary>
		/// The form is shown modeless, so the row is refreshed only when it closes, from the form's
		/// Device.
		/// </summary>
		internal void ShowDeviceEditForm(WifiDeviceModel model)
		{
			FormNewDevice formAddDevice = new FormNewDevice(model);
			formAddDevice.Show();
			formAddDevice.FormClosed += formAddDevice_FormClosed;
		}

		void formAddDevice_FormClosed(object sender, FormClosedEventArgs e)
		{
			var frm = sender as FormNewDevice;
			UpdateItemAppearance(frm.Device);
		}

        private void removeFromWhitelistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewComputers.SelectedItems)
            {
                var device = item.Tag as WifiDeviceModel;
                DeviceStorage.Singleton.RemoveDeviceFromWhitelist(device.MacAddress);
                UpdateItemAppearance(device);
            }
		}

		public WifiDeviceModel CurrentDevice
		{
            get
            {
                if (listViewComputers.SelectedItems.Count == 0)
                    return null;

                return listViewComputers.SelectedItems[0].Tag as WifiDeviceModel;
            }
		}

		/// <summary>
		/// Also handles list double-clicks and Change Device Name. Exactly one selected row opens
		/// the edit form. Several rows are whitelisted at once with no form, and no selection does
		/// nothing.
		/// </summary>
		private void addToWhitelistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
            if (listViewComputers.SelectedItems.Count == 1) 
                ShowDeviceEditForm(CurrentDevice);
            else
            {
                foreach (ListViewItem item in listViewComputers.SelectedItems)
                {
                    var device = item.Tag as WifiDeviceModel;
                    DeviceStorage.Singleton.Whitelist(device);
                    UpdateItemAppearance(device);
                }
            }
		}

        /// <summary>
        /// Each selected device is removed from storage by MAC address, and its row is dropped from
        /// both the list view and the lookup.
        /// </summary>
        private void hideDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(CurrentDevice == null)return;

            foreach (ListViewItem item in listViewComputers.SelectedItems)
            {
                var device = item.Tag as WifiDeviceModel;
                DeviceStorage.Singleton.RemoveDevice(device.MacAddress);
                listViewComputers.Items.Remove(item);
                _listItems.Remove(item.Name);
            }
            
        }

        /// <summary>
        /// Besides emptying the view and the lookup, this replaces the stored device list with an
        /// empty one and saves it, so the devices are gone from storage too.
        /// </summary>
        internal void Clear()
        {
            listViewComputers.Items.Clear();
            _listItems.Clear();
            DeviceStorage.Singleton.AllDevices = new List<WifiDeviceModel>();
            DeviceStorage.Singleton.SaveDevices();
        }
	}
}
