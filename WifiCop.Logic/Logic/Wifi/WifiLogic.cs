using System.Diagnostics;

namespace WifiCop.Logic.Wifi
{
    public class WifiLogic
    {
        /// <summary>
        /// The name of the wireless network this machine is on, from the SSID line of
        /// "netsh wlan show interfaces"; empty when there is none.
        /// </summary>
        public static string GetCurrentSSID()
        {
            var startInfo = new ProcessStartInfo("netsh", "wlan show interfaces")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (var process = Process.Start(startInfo))
            {
                foreach (var line in process.StandardOutput.ReadToEnd().Split('\n'))
                {
                    var parts = line.Split(new[] { ':' }, 2);
                    if (parts.Length == 2 && parts[0].Trim() == "SSID")
                        return parts[1].Trim();
                }
            }
            return string.Empty;
        }
    }
}
