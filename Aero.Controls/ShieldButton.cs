using System;
using System.ComponentModel;
using Aero.Controls.Properties;

namespace Aero.Controls
{
    /// <summary>
    /// Provides a Shield Button control that substitutes Button.
    /// </summary>
    public class ShieldButton : System.Windows.Forms.Button
    {

        private bool _shield = false;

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

            this.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
        }

        private IContainer components = null;

        /// <summary>
        /// Determines whether or not the Control will show the UAC shield icon.
        /// </summary>
        [Description("Gets or sets the UAC shield icon visibility of the command link."), DefaultValue(false)]
        public bool Shield
        {
            get { return _shield; }
            // Reading Handle creates the window if needed; the shield shows because
            // InitializeComponent sets FlatStyle.System.
            set
            { _shield = value; Unmanaged.SendMessage(this.Handle, Unmanaged.BCM_SETSHIELD, IntPtr.Zero, _shield); }
        }

        public ShieldButton()
        {
            InitializeComponent();
        }
    }
}
