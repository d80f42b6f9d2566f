/*
 * Declares the user32 button messages and SendMessageW overloads that the Aero buttons use to set
 * and read a command link's note and to show the shield icon.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Aero.Controls
{
    /// <summary>
    /// Native button messages of user32 used by the command link, shield and split buttons.
    /// </summary>
    internal static class Unmanaged
    {
        /// <summary>
        /// These are the BCM_FIRST (0x1600) button messages.
        /// </summary>
        public const int BCM_SETNOTE = 0x1609;
        public const int BCM_GETNOTE = 0x160A;
        public const int BCM_GETNOTELENGTH = 0x160B;
        public const int BCM_SETSHIELD = 0x160C;

        /// <summary>
        /// Every overload binds to the wide SendMessageW, so strings travel as UTF-16. The
        /// overloads differ only in how wParam and lParam are marshalled.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// BCM_SETSHIELD takes the on or off flag in lParam.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, bool lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        /// <summary>
        /// BCM_GETNOTE takes the buffer size in characters by reference in wParam and fills lParam
        /// with the note.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, ref int wParam, StringBuilder lParam);
    }
}
