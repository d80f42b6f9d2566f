// Stand-in for the WindowsFormsAero library's VerticalPanel (the library is not served): a plain Panel.
using System.Windows.Forms;

namespace WindowsFormsAero
{
    public class VerticalPanel : Panel
    {
        /// <summary>
        /// Kept only; glass rendering is a Windows-only effect.
        /// </summary>
        public bool RenderOnGlass { get; set; }
    }
}
