using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share WinForms, the settings, the whitelist file and the test network.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WifiCop.Tests
{
    /// <summary>
    /// What a user does to a form: finding its controls, raising their events, waiting on it.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls a control's protected On... method, as a click, key or pointer move would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds, for at most the given seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return true;
        }
    }
}
