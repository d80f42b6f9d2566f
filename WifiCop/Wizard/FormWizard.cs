/*
 * Runs a setup wizard that picks the network interface to monitor and whether the program
 * autostarts. Load fills the network-list page with one command link per interface. Entering the
 * first page calls TryToDetectCurrentWirelessNetwork. If an SSID is found, the wizard jumps to a
 * page offering automatic or manual selection. Otherwise Next and Retry buttons are placed on the
 * no-network page. The Suppress flags on pages decide which page a plain NextPage call lands on.
 * Finishing saves settings and sets _allowClose so FormClosing does not ask for confirmation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Aero.Controls;
using AeroWizard;
using WifiCop.Logic.Storage;
using WifiCop.Logic.Wifi;
using WindowsFormsAero;

namespace WifiCop.Wizard {
    public partial class FormWizard : Form {
        public FormWizard() {
            InitializeComponent();
        }

        /// <summary>
        /// The last interface list built by PopulateInterfaces, already sorted for display.
        /// </summary>
        private NetworkInterface[] interfaces;

        /// <summary>
        /// An empty or null SSID is treated as "not connected". In that case the buttons go on the
        /// no-network page, which stays current. A non-empty SSID builds its buttons on the
        /// autodetect page instead.
        /// </summary>
        private void TryToDetectCurrentWirelessNetwork() {
            var ssid = WifiLogic.GetCurrentSSID();
            if (string.IsNullOrEmpty(ssid)) {
                var buttonSelectNetwork = new CommandLinkButton {
                    Left = 0,
                    Top = 50,
                    Width = wizardPageAutodetectStep.Width - 100,
                    Height = 60,
                    Text = "Next",
                    Note = "I will select the network manually"
                };

                var buttonRetry = new CommandLinkButton {
                    Left = 0,
                    Top = 115,
                    Width = wizardPageAutodetectStep.Width - 100,
                    Height = 60,
                    Text = "Retry",
                    Note = "I've connected my computer to a wireless network"
                };

                buttonSelectNetwork.Click += buttonNext_Click;
                buttonRetry.Click += buttonRetry_Click;

                // The pair from an earlier try is taken off, so a retry does not stack another.
                foreach (var link in wizardPageNoNetworks.Controls.OfType<CommandLinkButton>().ToList())
                    wizardPageNoNetworks.Controls.Remove(link);
                wizardPageNoNetworks.Controls.Add(buttonSelectNetwork);
                wizardPageNoNetworks.Controls.Add(buttonRetry);
            } else {
                var buttonAutomatic = new CommandLinkButton {
                    Left = 0,
                    Top = 0,
                    Width = wizardPageAutodetectStep.Width - 100,
                    Height = 60,
                    Text = string.Format("Use Automatic Settings ({0})", ssid),
                    Note = "this network has been detected automatically"
                };

                var buttonManual = new CommandLinkButton {
                    Left = 0,
                    Top = 62,
                    Width = wizardPageAutodetectStep.Width - 100,
                    Height = 60,
                    Text = "Manual settings",
                    Note = "Select the another network (for advanced users)"
                };

                buttonAutomatic.Click += buttonAutomatic_Click;
                buttonManual.Click += buttonManual_Click;

                wizardPageAutodetectStep.Controls.Add(buttonAutomatic);
                wizardPageAutodetectStep.Controls.Add(buttonManual);

                // Jumps straight to the autodetect page. Back is disabled there so the user cannot
                // return to the no-network page.
                wizardControlMain.NextPage(wizardPageAutodetectStep);
                wizardPageAutodetectStep.AllowBack = false;
            }
        }

        private void buttonRetry_Click(object sender, EventArgs e) {
            TryToDetectCurrentWirelessNetwork();
        }

        private void buttonNext_Click(object sender, EventArgs e) {
            // With the autodetect page suppressed, NextPage moves past it to the network list.
            wizardPageAutodetectStep.Suppress = true;
            wizardControlMain.NextPage();
        }

        private void buttonManual_Click(object sender, EventArgs e) {
            // Cleared here because the automatic path sets it to true, and the list must show on
            // the manual path.
            wizardPageSelectNetwork.Suppress = false;
            wizardControlMain.NextPage(wizardPageSelectNetwork);
        }

        private void buttonAutomatic_Click(object sender, EventArgs e) {
            // Suppressing the network list makes the NextPage below go to the finish page.
            wizardPageSelectNetwork.Suppress = true;
            // Takes the first interface that is up and wireless. First throws
            // InvalidOperationException if no interface matches at this moment.
            Properties.Settings.Default.NetworkInterfaceId = 
                NetworkInterface.GetAllNetworkInterfaces().First(
                    ni => ni.OperationalStatus == OperationalStatus.Up && 
                    ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211).Id;
            Properties.Settings.Default.Save();
            wizardControlMain.NextPage();
        }

        private void wizardControl1_SelectedPageChanged(object sender, EventArgs e) {

        }

        private void wizardControl1_Finished(object sender, EventArgs e) {
            // Autostart is stored as 1 when the box is ticked and 2 when it is not. That number is
            // what StartupStorage receives.
            Properties.Settings.Default.Autostart = checkBoxStartup.Checked ? 1 : 2;
            StartupStorage.SetStartupMode(Properties.Settings.Default.Autostart);
            Properties.Settings.Default.Save();
            // The flag must be set before Close, or FormClosing would show the confirmation.
            // Hiding the form first keeps it from staying on screen during the close.
            _allowClose = true;
            Visible = false;
            Close();
        }

        private void wizardControl1_Cancelled(object sender, EventArgs e) {
            // Goes through FormClosing, so cancelling still asks the user to confirm.
            Close();
        }

        bool _allowClose = false;
        private void FormWizard_FormClosing(object sender, FormClosingEventArgs e) {
            // Closes not started by the user, and closes after Finish or a confirmed exit, skip
            // the prompt.
            if (e.CloseReason != CloseReason.UserClosing) return;
            if (_allowClose) return;
            
            var result = MessageBox.Show(
                "Don't give up! It will take a second to find your wireless network and select it. " + 
                "\r\n\r\nStill want to exit?",
                "Confirmation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes) {
                // Setting the flag lets the nested Close call pass the guard above instead of
                // prompting again.
                _allowClose = true;
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else {
                // Answering No keeps the wizard open.
                e.Cancel = true;
            }
        }

        private void commandLink_Click(object sender, EventArgs e) {
            var sen = (CommandLinkButton) sender;
            // The Tag was set to the interface in addCommandLink.
            Properties.Settings.Default.NetworkInterfaceId = ((NetworkInterface)sen.Tag).Id;
            wizardControlMain.NextPage();
        }

        private void FormWizard_Load(object sender, EventArgs e) {
            PopulateInterfaces();
        }

        /// <summary>
        /// Vertical position of the next command link in the list panel.
        /// </summary>
        private int linkLocation = 5;
        private void PopulateInterfaces() {
            // Resetting the position and clearing the panel makes repeated calls rebuild the list
            // from the top rather than append to it.
            linkLocation = 5;
            verticalPanel1.Controls.Clear();
            interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // Sort keys are: up wireless 1, up Ethernet 2, other up 4, down 5. For example, a
            // disabled Wi-Fi adapter sorts after an enabled loopback. OrderBy is stable, so ties
            // keep the system's order.
            interfaces = interfaces.OrderBy(i => {
                if (i.OperationalStatus != OperationalStatus.Up) return 5;
                if (i.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) return 1;
                if (i.NetworkInterfaceType == NetworkInterfaceType.Ethernet) return 2;
                return 4;
            }).ToArray();
            foreach (var networkInterface in interfaces) addCommandLink(networkInterface);
        }

        private void addCommandLink(NetworkInterface networkInterface) {
            var commandLink = new CommandLinkButton();
            commandLink.Tag = networkInterface;

            if (networkInterface.OperationalStatus == OperationalStatus.Up)
                commandLink.Text = networkInterface.Name + " (Enabled)";
            else
                commandLink.Text = networkInterface.Name + " (Disabled)";

            var ip = GetIpAddress(networkInterface);
            
            commandLink.Note = string.Format("Detected IP address: {0}, Network Type: {1}", ip, networkInterface.NetworkInterfaceType);

            // The width follows panel1, for example 579 - 50 = 529. Each 60-pixel link is placed
            // 65 pixels below the last, which leaves a 5-pixel gap.
            commandLink.Size = new Size(panel1.Width - 50,60);
            commandLink.Location = new Point(0,linkLocation);
            commandLink.Click += commandLink_Click;
           
            verticalPanel1.Controls.Add(commandLink);
            linkLocation+=65;
        }

        /// <summary>
        /// Returns the first IPv4 unicast address as text, skipping IPv6 addresses. Returns "N/A"
        /// when there is none.
        /// </summary>
        private object GetIpAddress(NetworkInterface networkInterface) {
            var properties = networkInterface.GetIPProperties();

            foreach (var ip in properties.UnicastAddresses)
                if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    return ip.Address.ToString();
            return "N/A";
        }

        /// <summary>
        /// Runs detection each time the first page initializes.
        /// </summary>
        private void wizardPageNoNetworks_Initialize(object sender, WizardPageInitEventArgs e) {
            TryToDetectCurrentWirelessNetwork();
        }
    }
}
