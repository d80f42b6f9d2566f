using System;
using System.ComponentModel;
using Aero.Controls.Properties;

namespace Aero.Controls
{
    /// <summary>
    /// Provides a Search Box used with Aero controls, especially the Search Text Box.
    /// </summary>
    public partial class SearchBox : System.Windows.Forms.UserControl
    {
        // Provides a handle to the underlying Search Text Box control.
        public SearchTextBox SearchTextBox { get; internal set; }

        // Receive notification when the textbox text changes.
        public new event EventHandler TextChanged = delegate { };

        /// <summary>
        /// Gets or sets the text of the underlying Search Text Box control.
        /// </summary>
        public new string Text
        {
            get
            {
                // While the placeholder shows, the box holds no search text.
                return this.SearchTextBox.Blank ? string.Empty : this.SearchTextBox.Text;
            }
            set
            {
                // Goes through SearchTextBox.OnTextChanged, so Blank and the icon update, but the
                // placeholder font and color are left as they are.
                this.SearchTextBox.Text = value;
            }
        }

        public SearchBox()
        {
            // Starter for designer
            InitializeComponent();

            // Configure SearchBox upon initialization
            SearchIcon.Image = Resources.inactive_search;
            // Copies the inner box's color so the border-less text box blends into the surrounding
            // control.
            this.BackColor = SearchTextBox.BackColor;
            // Swaps the icon whenever the inner box reports a blank or non-blank status.
            SearchTextBox.OnStatusChange += new SearchTextBox.StatusChangeDelegate(SearchTextBox_OnStatusChange);
            SearchIcon.Click += new EventHandler(SearchIcon_Click);
            SearchTextBox.TextChanged += ((object sender, EventArgs e) =>
            {
                // Forwards the inner box's TextChanged with the inner box as sender.
                TextChanged(sender, e);
            });
        }

        // Toggle Search Icon based on Search TextBox's blank status.
        void SearchTextBox_OnStatusChange(bool Blank)
        {
            // Change to appropriate PNG file stating that the search box is applicable to the user.
            SearchIcon.Image = Blank ? Resources.inactive_search : Resources.active_search;
        }

        /// <summary>
        /// Provides a container for integrated development environments. Adds the component into the container and is required for Windows Forms Designer support.
        /// </summary>
        /// <param name="container"></param>
        public SearchBox(IContainer container)
            : this()
        {
            // Required to initialize within IDEs
            container.Add(this);
        }

        // Clears the Search TextBox control on icon click.
        void SearchIcon_Click(object sender, EventArgs e)
        {
            // Ignore if the Search TextBox is already cleared of text.
            if (!SearchTextBox.Blank)
                SearchTextBox.ClearSearch();
        }
    }
}
