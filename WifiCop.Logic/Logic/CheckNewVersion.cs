/*
 * Tells whether a newer release exists by comparing the running assembly's version with version
 * text downloaded from an update address, unless the CheckForUpdate setting is off.
 */
using System;
using System.Net;
using System.Reflection;
using WifiCop.Logic.Properties;


namespace WifiCop.Logic
{
    public class CheckNewVersion
    {
        public static Version GetLatestVersionFromWeb()
        {
            string ver;
            using (var client = new WebClient())
                ver = client.DownloadString("http://updates.example/wifi/ver.txt");
            return new Version(ver);
        }

        public static bool NewVersionAvailable()
        {
            if (!Settings.Default.CheckForUpdate) return false;
            // Any download or parse failure counts as no update.
            try
            {
                return (Assembly.GetExecutingAssembly().GetName().Version < GetLatestVersionFromWeb());
            }
            catch
            {
                return false;
            }
        }
    }
}
