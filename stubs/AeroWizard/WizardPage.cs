// Stand-in for the AeroWizard library's page (the library is not served): only what FormWizard uses.
using System;
using System.Windows.Forms;

namespace AeroWizard
{
    public class WizardPageInitEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One page of a WizardControl; its Text is shown as the page's heading.
    /// </summary>
    public class WizardPage : Panel
    {
        private bool allowBack = true, allowCancel = true, showNext = true;

        public WizardPage()
        {
            Visible = false;
        }

        public bool AllowBack { get { return allowBack; } set { allowBack = value; UpdateWizard(); } }

        public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; UpdateWizard(); } }

        public bool ShowNext { get { return showNext; } set { showNext = value; UpdateWizard(); } }

        /// <summary>
        /// A suppressed page is skipped by WizardControl.NextPage().
        /// </summary>
        public bool Suppress { get; set; }

        /// <summary>
        /// Raised each time the page is shown.
        /// </summary>
        public event EventHandler<WizardPageInitEventArgs> Initialize;

        internal void OnInitialize()
        {
            if (Initialize != null) Initialize(this, new WizardPageInitEventArgs());
        }

        private void UpdateWizard()
        {
            var wizard = Parent as WizardControl;
            if (wizard != null) wizard.UpdateButtons();
        }
    }
}
