using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Aero.Controls.Properties;

namespace Aero.Controls
{
    /// <summary>
    /// Represents a Command Link.
    /// </summary>
    public class CommandLinkButton : System.Windows.Forms.Button
    {
        private bool _shield = false;
        /// <summary>
        /// Determines whether to show the UAC shield icon.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets the visibility of the UAC Shield icon.")]
        [Category("Command Link")]
        public new bool Shield
        {
            get { return _shield; }
            set
            {
                _shield = value;
                // Native command-link and shield messages exist only from major version 6 on;
                // below that the flag only chooses the image OnPaint draws.
                if (Environment.OSVersion.Version.Major >= 6)
                    Unmanaged.SendMessage(this.Handle, Unmanaged.BCM_SETSHIELD, IntPtr.Zero, _shield);
            }
        }

        private string _note;
        /// <summary>
        /// Sets and gets the note of the command link.
        /// </summary>
        [DefaultValue("Note text")]
        [Category("Command Link")]
        [Description("Gets or sets the sub-text under the main label.")]
        public string Note
        {
            get
            {
                if (Environment.OSVersion.Version.Major < 6)
                    return _note;
                // The reported length excludes the terminating null, so one is added for the
                // buffer; a 9-character note gives len 10.
                int len = (int)Unmanaged.SendMessage(this.Handle, Unmanaged.BCM_GETNOTELENGTH, IntPtr.Zero, IntPtr.Zero) + 1;
                StringBuilder sb = new StringBuilder(len); 
                Unmanaged.SendMessage(this.Handle, Unmanaged.BCM_GETNOTE, ref len, sb);
                return sb.ToString();
            }
            set
            {
                // Below version 6 the note lives only in _note; from 6 on it lives only in the
                // native control, and _note is left unchanged.
                if (Environment.OSVersion.Version.Major < 6)
                    _note = value;
                else
                Unmanaged.SendMessage(this.Handle, Unmanaged.BCM_SETNOTE, IntPtr.Zero, value);
            }
        }

        private string _text;
        /// <summary>
        /// Gets and sets the main label text of the command link.
        /// </summary>
        [Category("Command Link")]
        [Description("Gets or sets the main label text.")]
        [DefaultValue("Command Link")]
        public override string Text
        {
            get
            {
                if (Environment.OSVersion.Version.Major >= 6)
                    return base.Text;
                return _text;
            }
            set
            {
                // Set according to the constraints of Windows Vista+.
                if (Environment.OSVersion.Version.Major >= 6) 
                    base.Text = value;
                // Always kept so the version-5 paint path can read the label.
                _text = value;
            }
        }
        /// <summary>
        /// Only stored and returned here; nothing in this class navigates to it.
        /// </summary>
        private Control destination;

        /// <summary>
        /// Gets and sets the navigation page for use with certain wizards.
        /// </summary>
        [Description("Gets or sets the Page which should be the next contents when used in conjuction with an Aero Wizard.")]
        [Category("Command Link")]
        [DefaultValue("")]
        public Control DestinationContent
        {
            get { return destination; }
            set { destination = value; }
        }

        /// <summary>
        /// Sets and gets the FlatStyle of the command link.
        /// </summary>
        [Category("Command Link")]
        [Description("Button style must be Flat")]
        [DefaultValue(FlatStyle.Flat)]
        public new FlatStyle FlatStyle
        {
            // Reports the style the constructor applied for the OS; the setter ignores every
            // value, so the style cannot be changed from outside.
            get 
            {
                if (Environment.OSVersion.Version.Major < 6)
                    return FlatStyle.Flat;
                return FlatStyle.System;
            }
            set
            {
            }
        }

        public CommandLinkButton()
        {
            // Force XP CommandLinks to be of the FlatStyle seen in the Safety and Maintenance Dialog, like with Vista's.
            // Overriding is unsupported on this version for the same reasons why CommandLinks aren't mainstream on XP.
            if (Environment.OSVersion.Version.Major < 6)
                base.FlatStyle = FlatStyle.Flat;
            else
                base.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// 200 by 60 leaves room for the label at y 15 and the note at y 35 drawn by OnPaint.
        /// </summary>
        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                // Vista default width and height would be preferred.
                return new Size(200, 60);
            }
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get 
            {
                CreateParams p = base.CreateParams;
                // The command-link style is added only from version 6 on; below that OnPaint draws
                // the look itself.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    // Apply CommandLinks if the operating system supports it.
                    p.Style |= 0x0000000E; // BS_COMMANDLINK = 0x0000000E
                }
                return p;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            // To be a fully functional CommandLink on Windows XP,
            // we'll need to forcefully draw our own implementation.
            if (Environment.OSVersion.Version.Major < 6)
            {
                // Below version 6 the Text setter only writes _text, so this swap makes the base
                // paint an empty button and raises no text change that would queue another paint.
                String Txt = Text; // Remember Text
                Text = string.Empty; // Delete Text property to prevent base drawing
                base.OnPaint(pevent); // Paint the regular button
                Text = Txt; // Restore Text

                // Make sure the CommandLink is of the Flat style for clarity and extension
                if (base.FlatStyle != FlatStyle.Flat)
                    base.FlatStyle = FlatStyle.Flat;

                // Draw the CommandLink image, UAC or Arrow
                pevent.Graphics.DrawImage(_shield ? Resources.xp_shield : Resources.xp_arrow,
                    new Point(5, 15));

                // Draw the CommandLink text
                using (Font textFont = new Font(Font.FontFamily, 11, FontStyle.Regular))
                    pevent.Graphics.DrawString(Text,
                        textFont,
                        Enabled ? System.Drawing.SystemBrushes.ControlText : System.Drawing.SystemBrushes.GrayText,
                        new System.Drawing.PointF(30, 15));

                // Draw the CommandLink note
                using (Font noteFont = new Font(Font.FontFamily, 8, FontStyle.Regular))
                    pevent.Graphics.DrawString(Note,
                        noteFont,
                        Enabled ? System.Drawing.SystemBrushes.ControlText : System.Drawing.SystemBrushes.GrayText,
                        new System.Drawing.PointF(30, 35));
            }

            // Let the system paint the native CommandLink for Vista+
            else
                base.OnPaint(pevent);
        }
    }

}
