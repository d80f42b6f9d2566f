using System;

namespace System.Windows.Forms
{
    public static class SafeInvokeHelper
    {
        public static void SafeInvoke(this Control uiElement, Action updater)
        {
            // Runs the updater on the control's UI thread: at once when already there, otherwise
            // through Invoke, which blocks the calling thread until it has run.
            if (uiElement.InvokeRequired)
            {
                uiElement.Invoke(updater);
            }
            else
                updater();
        }
    }
}
