using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Aero.Controls
{
    /// <summary>
    /// An Aero-styled implementation of the SplitButton control.
    /// </summary>
    public class SplitButton : System.Windows.Forms.Button
    {
        #region SplitButton Configuration

        /// <summary>
        /// Kept only for the getter; the visible shield comes from the native message sent in the
        /// setter.
        /// </summary>
        private bool _shield = false;
        /// <summary>
        /// Determines whether or not to show the UAC shield icon.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets the UAC shield icon visibility.")]
        public new bool Shield
        {
            get { return _shield; }
            // Reading Handle creates the window if it does not exist yet, so the message always
            // reaches a live button.
            set
            { _shield = value; Unmanaged.SendMessage(this.Handle, Unmanaged.BCM_SETSHIELD, IntPtr.Zero, _shield); }
        }

        /// <summary>
        /// Determines when the drop-down arrow divider should be shown.
        /// </summary>
        [Description("Determines when the drop down arrow divider should be shown.")]
        [DefaultValue(DividerMode.Always)]
        public DividerMode DividerDrawMode { get; set; }

        /// <summary>
        /// Defines SplitButton's divider modes.
        /// </summary>
        public enum DividerMode
        {
            /// <summary>
            /// Divider is drawn on every paint.
            /// </summary>
            Always,
            /// <summary>
            /// Divider is drawn only while isMouseHovering is true.
            /// </summary>
            MouseHover,
            /// <summary>
            /// Divider is drawn only while the button has focus.
            /// </summary>
            ControlFocus,
        }

        /// <summary>
        /// Determines the appearance of the control.
        /// </summary>
        [ReadOnly(true)]
        [Description("Determines the appearance of the control. Required to be set to 'System'.")]
        [DefaultValue(FlatStyle.System)]
        new public FlatStyle FlatStyle { get; set; }

        /// <summary>
        /// The context menu to show when the split button arrow is clicked.
        /// </summary>
        [Description("The context menu to show when the split button arrow is clicked.")]
        public ContextMenuStrip DropDownMenu { get; set; }

        #endregion
        #region SplitButton Elements

        // Track if the mouse is over the split button.
        bool isMouseHovering = false;

        // Configures the Padding between the split button arrow and the edge of the button.
        private float ArrowHorizontalPadding = 1;

        // The width of the arrow.
        private float ArrowWidth = 9.2f;

        // The center of the arrow.
        private PointF ArrowCenter;

        // An array of three points that is to represent the arrow.
        private PointF[] arrow;

        // Configures the Padding between the split button divider and the edge of the button.
        private float DividerVerticalPadding = 4;

        // Configures the Padding between the split button divider and the arrow.
        private float DividerHorizontalPadding = 8;

        // The divider's X-Location on top of the button.
        private PointF DividerTop;

        // The divider's X-Location on the bottom of the button.
        private PointF DividerBottom;

        #endregion

        private IContainer components = null;

        public SplitButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container takes the button before InitializeComponent runs, so it disposes it with
        /// the rest of its components.
        /// </summary>
        public SplitButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Handle control resizes.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            // Calculate new Points for the button divider and arrow.
            base.OnResize(e);

            // With Width 115, Height 23 and no right padding: center = (115 - 9.2 - 0 - 1, 11.5 -
            // 2.3) = (104.8, 9.2); the points are (100.2, 9.2), (109.4, 9.2), (104.8, 13.8), a
            // downward triangle.
            ArrowCenter = new PointF(Width - ArrowWidth - Padding.Right - ArrowHorizontalPadding, Height / 2f - ArrowWidth / 4);
            arrow = new PointF[]
            {
                new PointF(ArrowCenter.X - ArrowWidth / 2, ArrowCenter.Y),
                new PointF(ArrowCenter.X + ArrowWidth / 2, ArrowCenter.Y),
                new PointF(ArrowCenter.X, ArrowCenter.Y + ArrowWidth / 2)
            };

            // Same example: X = 115 - 0 - 9.2 - 1 - 8 = 96.8, top Y = 4 and bottom Y = 23 - 4 =
            // 19. The divider and arrow points are recomputed only here, and WM_PAINT draws from
            // them.
            DividerTop = new PointF(Width - Padding.Right - ArrowWidth - ArrowHorizontalPadding - DividerHorizontalPadding, DividerVerticalPadding);
            DividerBottom = new PointF(Width - Padding.Right - ArrowWidth - ArrowHorizontalPadding - DividerHorizontalPadding, Height - DividerVerticalPadding);
        }

        /// <summary>
        /// Start tracking if the mouse is over the split button.
        /// </summary>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseHovering = true;
        }

        /// <summary>
        /// Stop tracking if the mouse left the split button.
        /// </summary>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseHovering = false;
        }

        /// <summary>
        /// Trigger the drop-down menu when the arrow is clicked.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            // Clicks right of the divider's X open the menu and do not raise Click; with no
            // DropDownMenu the whole face acts as a plain button.
            if (PointToClient(Cursor.Position).X > DividerTop.X && DropDownMenu != null)
            {
                // Determine if the cursor is over the divider. If so, display the DropDown menu.
                DropDownMenu.Show(this, new Point(0, Height));
            }
            else
                base.OnClick(e);
        }

        /// <summary>
        /// Trigger the drop-down menu when the keyboard is presssed.
        /// </summary>
        protected override void OnPreviewKeyDown(System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // The Down key opens the same menu left-aligned under the button, and the base handler
            // is skipped.
            if (e.KeyCode == Keys.Down && DropDownMenu != null)
            {
                DropDownMenu.Show(this, new Point(0, Height));
            }
            else
                base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Handle Window events.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Take the normal logic.
            base.WndProc(ref m);

            // Take on WM_PAINT messages.
            const int WM_PAINT = 0x000F;
            // The base call has already painted the system button, so the divider and arrow go on
            // top of it; drawing them before the base call would get painted over.
            if (m.Msg == WM_PAINT)
            {
                // Initialize new Graphics from the control.
                Graphics g = Graphics.FromHwnd(Handle);

                // Determine if this new graphics instance needs to show the divider.
                if (DividerDrawMode == DividerMode.Always
                    || DividerDrawMode == DividerMode.MouseHover && isMouseHovering
                    || DividerDrawMode == DividerMode.ControlFocus && Focused)
                    g.DrawLine(SystemPens.ButtonShadow, DividerTop, DividerBottom);

                // Determine if enabled and paint the arrow respectively.
                g.FillPolygon(
                    Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, // Shouldn't need to use a Child Control for its coloring capabilities.
                    arrow);
                g.Dispose();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The shadowing FlatStyle only stores a value; base.FlatStyle is what the button renders
        /// with, and System is what lets the native shield message show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FlatStyle = System.Windows.Forms.FlatStyle.System;
            base.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Width = 115;
        }
    }
}
