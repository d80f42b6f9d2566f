using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aero.Controls
{
    /// <summary>
    /// Provides a Search Text Box control to substitute the TextBox.
    /// </summary>
    public class SearchTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Called when the search text change status is called (Blank or not).
        /// </summary>
        /// <param name="Blank"></param>
        public delegate void StatusChangeDelegate(bool Blank);

        // Occurs when changes are made to the Search Text Box status.
        public event StatusChangeDelegate OnStatusChange = delegate { };

        /// <summary>
        /// Starts true because the constructor fills the box with the placeholder, not user text;
        /// OnEnter relies on this to clear it.
        /// </summary>
        private bool _blank = true;

        // Determines whether or not the Search Text Box is blank.
        public bool Blank
        {
            get { return _blank;  }
        }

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
            this.SuspendLayout();

            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(172, 20);

            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        // Fonts for when the text changes
        // "hint" for when the text may be the placeholder, and "search" when the text is a search query
        private Font hintfont = new Font("Segoe UI", 9F, FontStyle.Italic),
            searchfont = new Font("Segoe UI", 9F, FontStyle.Regular);
        
        // Set while the control changes its own text, so those changes are not treated as user input.
        private bool ignore_changes = true;

        /// <summary>
        /// ignore_changes starts true, so assigning the placeholder below raises neither
        /// OnStatusChange nor TextChanged.
        /// </summary>
        public SearchTextBox()
        {
            // Starter for designer
            InitializeComponent();

            // Configure the textbox.
            this.ForeColor = Color.Gray;
            this.Font = hintfont;
            this.Text = "Search";

            // Done.
            ignore_changes = false;
        }

        // When the textbox goes into focus, we need to remove the text if it's the placeholder.
        protected override void OnEnter(System.EventArgs e)
        {
            // The clear runs with ignore_changes set, so focusing a blank box never reports a
            // status change or TextChanged.
            if (Blank)
            {
                ignore_changes = true;
                this.Text = string.Empty;
                ignore_changes = false;
            }

            // Switches to input style on every entry, whether or not the box held the placeholder.
            this.ForeColor = Color.Black;
            this.Font = searchfont;

            base.OnEnter(e);
        }

        // When the textbox loses focus, we need to determine its status, then act on it.
        protected override void OnLeave(System.EventArgs e)
        {
            // Blank is kept current by OnTextChanged, so this tests what the user left in the box.
            if (Blank)
            {
                // Give the textbox our placeholder string.
                ignore_changes = true;
                // Stays true while the placeholder is shown, even though Text is not empty.
                _blank = true;
                this.Text = "Search";
                ignore_changes = false;

                // Configure the color/font that represents a placeholder.
                this.ForeColor = Color.Gray;
                this.Font = hintfont;
            }
            else
                _blank = false;

            // Moving on.
            base.OnLeave(e);
        }

        // Determine when the textbox changes.
        protected override void OnTextChanged(System.EventArgs e)
        {
            // Ignore if we need to.
            if (!ignore_changes)
            {
                // Validate the input; check if it's blank or not.
                _blank = this.Text == string.Empty;

                // Call our event.
                OnStatusChange(_blank);

                // Act on if the textbox changes.
                base.OnTextChanged(e);
            }
        }

        /// <summary>
        /// Clears the search textbox of its text. No cleanup, only erases text.
        /// </summary>
        public void ClearSearch()
        {
            // Clear textbox
            _blank = true;
            // ignore_changes is not set here, so if the text was non-empty OnTextChanged already
            // raises OnStatusChange(true) and TextChanged; listeners may get the blank status
            // twice.
            this.Text = String.Empty;

            // Notify event handler that the textbox is clear
            OnStatusChange(_blank);
        }
    }
}
