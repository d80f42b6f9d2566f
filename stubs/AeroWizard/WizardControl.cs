// Stand-in for the AeroWizard library's wizard (the library is not served): a small working wizard
// with only the members FormWizard uses. Pages show one at a time under the title and the page's
// Text, with Back, Next (Finish on the last page) and Cancel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AeroWizard
{
    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Label titleLabel = new Label { Location = new Point(10, 8), AutoSize = true, ImageAlign = ContentAlignment.MiddleLeft };
        private readonly Label headerLabel = new Label { Location = new Point(24, 38), Size = new Size(579, 30), Font = new Font("Segoe UI", 12F) };
        private readonly Button backButton = new Button { Text = "Back" };
        private readonly Button nextButton = new Button { Text = "Next" };
        private readonly Button cancelButton = new Button { Text = "Cancel" };
        private readonly Stack<WizardPage> history = new Stack<WizardPage>();
        private Icon titleIcon;

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            Pages = new List<WizardPage>();
            var buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttonBar.Controls.AddRange(new Control[] { cancelButton, nextButton, backButton });
            Controls.AddRange(new Control[] { titleLabel, headerLabel, buttonBar });
            backButton.Click += (s, e) => ShowPage(history.Pop());
            nextButton.Click += (s, e) => NextPage();
            cancelButton.Click += (s, e) => { if (Cancelled != null) Cancelled(this, EventArgs.Empty); };
        }

        public List<WizardPage> Pages { get; private set; }

        public WizardPage SelectedPage { get; private set; }

        public string Title { get { return titleLabel.Text; } set { titleLabel.Text = value; } }

        public Icon TitleIcon
        {
            get { return titleIcon; }
            set { titleIcon = value; titleLabel.Image = value == null ? null : value.ToBitmap(); }
        }

        /// <summary>
        /// This value is only stored. In AeroWizard, this flag and SuppressParentFormIconSync stop
        /// the wizard from copying its Title and TitleIcon into the host form's caption and icon.
        /// This stub never copies either one, so both flags have no effect here.
        /// </summary>
        public bool SuppressParentFormCaptionSync { get; set; }

        public bool SuppressParentFormIconSync { get; set; }

        public event EventHandler Cancelled;
        public event EventHandler Finished;
        public event EventHandler SelectedPageChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Goes to the next page that is not suppressed, or finishes after the last one.
        /// </summary>
        public void NextPage()
        {
            var page = FollowingPage();
            if (page != null)
            {
                NextPage(page);
                return;
            }
            // Finishing ends the hosting dialog with OK.
            var form = FindForm();
            if (Finished != null) Finished(this, EventArgs.Empty);
            if (form != null) form.DialogResult = DialogResult.OK;
        }

        public void NextPage(WizardPage page)
        {
            history.Push(SelectedPage);
            ShowPage(page);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (SelectedPage == null && Pages.Count > 0) ShowPage(Pages[0]);
        }

        private WizardPage FollowingPage()
        {
            return Pages.Skip(Pages.IndexOf(SelectedPage) + 1).FirstOrDefault(p => !p.Suppress);
        }

        private void ShowPage(WizardPage page)
        {
            if (SelectedPage != null) SelectedPage.Visible = false;
            SelectedPage = page;
            if (page.Parent != this)
            {
                page.Location = new Point(24, 76);
                Controls.Add(page);
            }
            headerLabel.Text = page.Text;
            page.Visible = true;
            UpdateButtons();
            page.OnInitialize();
            if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
        }

        internal void UpdateButtons()
        {
            if (SelectedPage == null) return;
            backButton.Enabled = SelectedPage.AllowBack && history.Count > 0;
            nextButton.Visible = SelectedPage.ShowNext;
            nextButton.Text = FollowingPage() != null ? "Next" : "Finish";
            cancelButton.Enabled = SelectedPage.AllowCancel;
        }
    }
}
