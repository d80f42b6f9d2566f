/*
 * Picks the startup path from the saved network interface Id. If that adapter exists, IpHelper
 * reports it fine and "/configure" is absent, FormConnections runs as the main form, minimized
 * when "/minimize" is passed. Otherwise the setup wizard runs first, and FormConnections is then
 * shown modally.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Linq;
using WifiCop.Wizard;

namespace WifiCop
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Yields null when no current adapter's Id matches the saved setting.
            var networkInterface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(ni => ni.Id == WifiCop.Properties.Settings.Default.NetworkInterfaceId);
            if (networkInterface != null &&
                IpHelper.CheckNetworkIsFine(WifiCop.Properties.Settings.Default.NetworkInterfaceId) &&
                args.All(a => a != "/configure"))
            {
                Application.Run(new FormConnections() { WindowState = args.Any(a => a == "/minimize") ? FormWindowState.Minimized : FormWindowState.Normal });
                return;
            }

            // Warns only when an Id was saved but its adapter is gone, so a first run with no
            // saved Id goes silently to the wizard.
            if (!String.IsNullOrEmpty(WifiCop.Properties.Settings.Default.NetworkInterfaceId) && networkInterface == null)
                MessageBox.Show("The network connection seems to be offline. Please re-configure the application", "Network offline", MessageBoxButtons.OK, MessageBoxIcon.Information);
           
            var wizard = new FormWizard();
            // Cancelling the wizard ends the program without opening the connections window.
            if (wizard.ShowDialog() == DialogResult.Cancel) return;
            
            new FormConnections().ShowDialog();
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Shows the full exception text, including its stack trace. The process still
            // terminates after this handler returns.
            MessageBox.Show(e.ExceptionObject.ToString());
        }
    }
}
