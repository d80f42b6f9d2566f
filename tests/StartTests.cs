/*
 * Drives the setup wizard by raising click events on its CommandLinkButtons and checks which page
 * each click selects. The NETSH_SSID environment variable decides the first page: unset gives
 * Pages[0], while a name gives Pages[1], which offers that network. Other tests check the
 * "WifiGuard" value that StartupStorage writes under the current user's Run key. One test runs the
 * application's entry point on its own STA thread and closes its forms through Invoke. Settings,
 * the environment variable and the registry value are shared process state, so tests reset them.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Aero.Controls;
using Microsoft.Win32;
using WifiCop.Logic.Storage;
using WifiCop.Properties;
using WifiCop.Wizard;
using WindowsFormsAero;
using Xunit;

namespace WifiCop.Tests
{
    /// <summary>
    /// The start, the setup wizard and the run at logon.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Looked up under Registry.CurrentUser, where the startup value named "WifiGuard" is
        /// written.
        /// </summary>
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        [Fact]
        public void WizardWithoutWirelessNetworkSavesTheClickedAdapterAndFinishes()
        {
            // With no SSID set the wizard opens on Pages[0], whose buttons are Next and Retry.
            Environment.SetEnvironmentVariable("NETSH_SSID", null);
            Settings.Default.NetworkInterfaceId = "";
            using (var wizard = new FormWizard())
            {
                wizard.Show();
                var control = wizard.wizardControlMain;
                Assert.Same(control.Pages[0], control.SelectedPage);
                var links = control.Pages[0].Controls.OfType<CommandLinkButton>().ToList();
                Assert.Equal(new[] { "Next", "Retry" }, links.Select(l => l.Text));

                // Next skips Pages[1] and goes straight to the adapter list on Pages[2].
                Ui.Raise(links[0], "OnClick", EventArgs.Empty);
                Assert.Same(control.Pages[2], control.SelectedPage);
                var adapters = Ui.Find<VerticalPanel>(wizard, "verticalPanel1").Controls.OfType<CommandLinkButton>().ToList();
                Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().Length, adapters.Count);
                // All enabled adapters must be listed before the first disabled one.
                Assert.True(adapters.FindLastIndex(l => l.Text.EndsWith("(Enabled)")) < adapters.FindIndex(l => l.Text.EndsWith("(Disabled)")));
                var testNetwork = adapters.Single(l => l.Text == "wcbr0 (Enabled)");
                Assert.Equal("Detected IP address: 10.213.77.1, Network Type: Ethernet", testNetwork.Note);

                // Clicking an adapter saves its id in the settings and moves to Pages[3].
                Ui.Raise(testNetwork, "OnClick", EventArgs.Empty);
                Assert.Equal("wcbr0", Settings.Default.NetworkInterfaceId);
                Assert.Same(control.Pages[3], control.SelectedPage);

                // Going past the last page closes the wizard with OK, stores Autostart 1 and
                // writes a Run value that ends in " /minimize".
                control.NextPage();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
                Assert.Equal(1, Settings.Default.Autostart);
                Assert.EndsWith(" /minimize", (string)Registry.CurrentUser.OpenSubKey(RunKey).GetValue("WifiGuard"));
            }
        }

        [Fact]
        public void WizardOffersTheDetectedNetworkAndManualSettings()
        {
            // The finally block clears the variable again so later wizards start on Pages[0].
            Environment.SetEnvironmentVariable("NETSH_SSID", "Home Network");
            try
            {
                using (var wizard = new FormWizard())
                {
                    wizard.Show();
                    var control = wizard.wizardControlMain;
                    Assert.Same(control.Pages[1], control.SelectedPage);
                    var links = control.Pages[1].Controls.OfType<CommandLinkButton>().ToList();
                    Assert.Equal(new[] { "Use Automatic Settings (Home Network)", "Manual settings" }, links.Select(l => l.Text));

                    // Manual settings leads to the same adapter page as Next does when no SSID is
                    // set.
                    Ui.Raise(links[1], "OnClick", EventArgs.Empty);
                    Assert.Same(control.Pages[2], control.SelectedPage);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("NETSH_SSID", null);
            }
        }

        [Fact]
        public void StartupModeOneRunsMinimizedAtLogonAndTwoRemovesIt()
        {
            StartupStorage.SetStartupMode(1);
            // Mode 1 writes the quoted path of the running executable followed by /minimize; mode
            // 2 deletes the value.
            Assert.Equal("\"" + System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName + "\" /minimize", Registry.CurrentUser.OpenSubKey(RunKey).GetValue("WifiGuard"));
            StartupStorage.SetStartupMode(2);
            Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("WifiGuard"));
        }

        [Fact]
        public void StartOpensTheMainWindowForTheSavedAdapterAndTheWizardWhenAskedTo()
        {
            Settings.Default.NetworkInterfaceId = "wcbr0";
            Settings.Default.ShowAlerts = false;

            // With an adapter already saved and no arguments, the start goes straight to the main
            // window.
            var main = Start(new string[0]);
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<FormConnections>().Any(), 20));
            Close(Application.OpenForms.OfType<FormConnections>().Single());
            // Join succeeds only if the entry point returns after its main window closes, within
            // 20 seconds.
            Assert.True(main.Join(20000));

            main = Start(new[] { "/configure" });
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<FormWizard>().Any(), 20));
            var wizard = Application.OpenForms.OfType<FormWizard>().Single();
            // The wizard runs on the entry point's thread, so its pages are changed through
            // Invoke. It jumps to Pages[3] and then finishes, after which the main window opens.
            wizard.Invoke((Action)delegate
            {
                wizard.wizardControlMain.NextPage(wizard.wizardControlMain.Pages[3]);
                wizard.wizardControlMain.NextPage();
            });
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<FormConnections>().Any(), 20));
            Close(Application.OpenForms.OfType<FormConnections>().Single());
            Assert.True(main.Join(20000));
            // Removes the Run entry that finishing the wizard writes.
            StartupStorage.SetStartupMode(2);
        }

        private static Thread Start(string[] args)
        {
            // Calls the application's own entry point by reflection with the given arguments.
            // WinForms needs the thread to be STA.
            var main = new Thread(() => typeof(FormConnections).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            return main;
        }

        private static void Close(Form form)
        {
            // The form belongs to the entry point's thread, so Close is marshalled there with
            // Invoke.
            form.Invoke((Action)form.Close);
        }
    }
}
