using Microsoft.Win32;
using System.Diagnostics;

namespace WifiCop.Logic.Storage
{
    public class StartupStorage
    {
        public static void SetStartupMode(int startupMode)
        {
            // Mode 0 starts normally, 1 starts minimized, 2 removes the entry; any other value
            // changes nothing.
            // The path is quoted, so a folder name with spaces cannot be read as another program.
            string fileName = "\"" + Process.GetCurrentProcess().MainModule.FileName + "\"";
            using (RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (startupMode == 0)
                    rKey.SetValue("WifiGuard", fileName);
                if (startupMode == 1)
                    rKey.SetValue("WifiGuard", fileName + " /minimize");
                if (startupMode == 2)
                    if (rKey.GetValue("WifiGuard") != null)
                        rKey.DeleteValue("WifiGuard");
            }
        }
    }
}
