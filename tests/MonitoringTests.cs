/*
 * Checks that a scan of the wcbr0 adapter reports the test network's hosts, and that the adapter's
 * address range is computed from its mask. It also checks that the main window lists devices,
 * opens alerts and marks departed devices offline, that the update check follows a published
 * version, and that SafeInvoke runs its delegate. The tests share the DeviceStorage singleton,
 * Settings, the default web proxy and the test network, so each test sets the state it needs
 * first. Publish records every server process it starts in Servers, and the update test kills them
 * all in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using WifiCop.Forms;
using WifiCop.Logic;
using WifiCop.Logic.Storage;
using WifiCop.Models;
using WifiCop.Properties;
using Xunit;

namespace WifiCop.Tests
{
    /// <summary>
    /// Monitoring the test network, the alerts and the update check.
    /// </summary>
    public class MonitoringTests
    {
        [Fact]
        public void ScanRoundFindsTheTestNetworkDevicesWithTheirMacs()
        {
            // Starts from an empty stored device list so devices kept from other tests cannot
            // change what the scan reports.
            DeviceStorage.Singleton.AllDevices = new List<WifiDeviceModel>();
            var found = new List<WifiDeviceModel>();
            var scanner = new Scanner();
            // The assertions right after Scan rely on every AddressScanned event having been
            // raised by the time Scan returns.
            scanner.AddressScanned += (s, e) => found.Add(e.Device);

            scanner.Scan("wcbr0");

            // Sorting the address strings makes the check independent of the order in which hosts
            // answered.
            Assert.Equal(new[] { "10.213.77.1", "10.213.77.2", "10.213.77.3" }, found.Select(d => d.Address.ToString()).OrderBy(a => a));
            Assert.Equal("08-00-27-77-00-02", found.Single(d => d.Address.ToString() == "10.213.77.2").MacAddress);
            Assert.Equal("02-77-00-00-00-03", found.Single(d => d.Address.ToString() == "10.213.77.3").MacAddress);
            // The .1 host is the machine's own address, so its MAC must equal the adapter's own
            // physical address, formatted by the same converter.
            Assert.Equal(WifiDeviceModel.ConvertBytesToMac(PhysicalAddressBytes("wcbr0")), found.Single(d => d.Address.ToString() == "10.213.77.1").MacAddress);
            Assert.All(found, d => Assert.Equal(DeviceStatus.Online, d.Status));
            Assert.All(found, d => Assert.False(d.WhiteListed));
        }

        [Fact]
        public void RangeOfASlash29HoldsItsSixHostAddresses()
        {
            var info = IpHelper.GetNetworkIpRange("wcbr0");
            Assert.Equal(Enumerable.Range(1, 6).Select(i => "10.213.77." + i), info.Range.Select(a => a.ToString()));
            Assert.Equal(IPAddress.Parse("255.255.255.248"), info.Mask);
            Assert.Equal(IPAddress.Parse("10.213.77.1"), info.OwnIP);
        }

        [Fact]
        public void MainWindowListsDevicesAlertsOnceAndMarksADeviceThatLeftOffline()
        {
            DeviceStorage.Singleton.AllDevices = new List<WifiDeviceModel>();
            Settings.Default.NetworkInterfaceId = "wcbr0";
            Settings.Default.ShowAlerts = true;
            using (var form = new FormConnections())
            {
                form.Show();
                var list = Ui.Find<ListView>(form, "listViewComputers");
                // WaitFor pumps this thread's messages, so the form can add rows while the test
                // waits up to 10 seconds.
                Assert.True(Ui.WaitFor(() => list.Items.Count == 3, 10));
                // Rows are keyed by the device's IP address string.
                var vendorDevice = list.Items["10.213.77.2"];
                Assert.Equal(new[] { "10.213.77.2", "08-00-27-77-00-02", "10.213.77.2", "Online" }, vendorDevice.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
                Assert.Equal("PCS Systemtechnik GmbH", vendorDevice.SubItems[5].Text);
                // One FormNewDevice alert is expected for each of the three new devices.
                Assert.Equal(3, Application.OpenForms.OfType<FormNewDevice>().Count());

                TestNetwork("off");
                try
                {
                    // The finally block turns the test network back on even if this wait fails, so
                    // later tests still find all three hosts.
                    Assert.True(Ui.WaitFor(() => list.Items["10.213.77.3"].SubItems[3].Text == "Offline", 20));
                    Assert.Equal("Online", list.Items["10.213.77.2"].SubItems[3].Text);
                }
                finally
                {
                    TestNetwork("on");
                }
                // Still three alerts: a device leaving and the network returning must not open
                // another one.
                Assert.Equal(3, Application.OpenForms.OfType<FormNewDevice>().Count());
                // ToList copies the forms first, because closing a form removes it from OpenForms
                // during the loop.
                foreach (var alert in Application.OpenForms.OfType<FormNewDevice>().ToList())
                    alert.Close();
            }
        }

        [Fact]
        public void UpdateCheckTellsOnlyOfANewerPublishedVersion()
        {
            // Publish replaces the process-wide default proxy, so the previous one is kept here
            // and restored in the finally block.
            var defaultProxy = WebRequest.DefaultWebProxy;
            try
            {
                // The test run's proxy is a closed port on 127.0.0.1.
                Assert.False(CheckNewVersion.NewVersionAvailable());

                Publish("99.0");
                Assert.True(CheckNewVersion.NewVersionAvailable());
                // With CheckForUpdate off, the check reports no update even though 99.0 is
                // published; the setting is then turned back on.
                WifiCop.Logic.Properties.Settings.Default.CheckForUpdate = false;
                Assert.False(CheckNewVersion.NewVersionAvailable());
                WifiCop.Logic.Properties.Settings.Default.CheckForUpdate = true;

                Publish("0.9");
                Assert.False(CheckNewVersion.NewVersionAvailable());
            }
            finally
            {
                WebRequest.DefaultWebProxy = defaultProxy;
                foreach (var server in Servers)
                    server.Kill();
            }
        }

        [Fact]
        public void SafeInvokeRunsTheUpdaterAtOnceOnTheUiThread()
        {
            using (var control = new Control())
            {
                control.CreateControl();
                bool ran = false;
                control.SafeInvoke(() => ran = true);
                Assert.True(ran);
            }
        }

        /// <summary>
        /// Processes started by Publish, kept so the update test can kill them.
        /// </summary>
        private static readonly List<Process> Servers = new List<Process>();

        /// <summary>
        /// Starts the update server publishing the version and makes it the proxy.
        /// </summary>
        private static void Publish(string version)
        {
            // Port 0 lets the system choose a free loopback port. The listener is stopped at once
            // so the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Servers.Add(Process.Start(new ProcessStartInfo("update-server.py", port + " " + version) { UseShellExecute = false }));
            // Polls with TCP connects for up to 10 seconds until the server accepts connections,
            // so the proxy is not used before it listens.
            Assert.True(Ui.WaitFor(() =>
            {
                try { new TcpClient("127.0.0.1", port).Close(); return true; }
                catch (SocketException) { return false; }
            }, 10));
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        private static void TestNetwork(string command)
        {
            // Waiting for the script to exit ensures the network change is in effect before the
            // test goes on.
            using (var process = Process.Start(new ProcessStartInfo("testnet.sh", command) { UseShellExecute = false }))
                process.WaitForExit();
        }

        private static byte[] PhysicalAddressBytes(string id)
        {
            // Single throws unless exactly one interface has this id.
            return NetworkInterface.GetAllNetworkInterfaces().Single(ni => ni.Id == id).GetPhysicalAddress().GetAddressBytes();
        }
    }
}
