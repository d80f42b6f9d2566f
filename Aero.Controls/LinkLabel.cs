using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Aero.Controls
{
    /// <summary>
    /// Provides a Link Label with Aero Hot-Tracking features. Substitutes the LinkLabel.
    /// </summary>
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        // The designer needs this to dispose the control.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initializes the designer objects needed to start.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.ActiveLinkColor = System.Drawing.Color.FromArgb(0x00, 0x66, 0xcc);
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkColor = System.Drawing.Color.FromArgb(0x00, 0x66, 0xcc);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.TabStop = true;
            this.VisitedLinkColor = System.Drawing.Color.FromArgb(0x00, 0x66, 0xcc);
        }

        private IContainer components = null;

        public LinkLabel()
        {
            // Starter for designer.
            InitializeComponent();
        }

        // Brighten the link from a hover event for Windows Aero.
        protected override void OnMouseEnter(System.EventArgs e)
        {
            // Lighter blue only while the pointer is over the link; OnMouseLeave puts back the
            // resting 0x0066cc.
            this.LinkColor = System.Drawing.Color.FromArgb(0x33, 0x99, 0xff);

            base.OnMouseEnter(e);
        }

        // Readjust the link if a hover event's no longer valid.
        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Must match the LinkColor set in InitializeComponent, or the link settles on a
            // different color after the first hover.
            this.LinkColor = System.Drawing.Color.FromArgb(0x00, 0x66, 0xcc);

            base.OnMouseLeave(e);
        }
    }
}
