using System;

namespace System.Windows.Forms
{
    public static class SafeInvokeHelper
    {
        public static void SafeInvoke(this Control uiElement, Action updater)
        {
            // Blocks the calling thread until the updater has run on the control's UI thread.
            if (uiElement.InvokeRequired)
            {
                uiElement.Invoke((Action)delegate { updater(); });
            }
        }
    }
}
