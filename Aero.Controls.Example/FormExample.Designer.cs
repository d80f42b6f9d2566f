using System.Drawing;
using System.Windows.Forms;

namespace Aero.Controls.Example
{
    partial class FormExample
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.commandLinkButtonNote = new Aero.Controls.CommandLinkButton();
            this.commandLinkButtonShield = new Aero.Controls.CommandLinkButton();
            this.linkLabel = new Aero.Controls.LinkLabel();
            this.mixedStateListView = new Aero.Controls.MixedStateListView();
            this.searchBox = new Aero.Controls.SearchBox();
            this.shieldButton = new Aero.Controls.ShieldButton();
            this.splitButton = new Aero.Controls.SplitButton();
            this.contextMenuStripSplit = new ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // commandLinkButtonNote
            // 
            this.commandLinkButtonNote.Location = new Point(12, 12);
            this.commandLinkButtonNote.Name = "commandLinkButtonNote";
            this.commandLinkButtonNote.Text = "Command link";
            this.commandLinkButtonNote.Note = "A note under the label";
            // 
            // commandLinkButtonShield
            // 
            this.commandLinkButtonShield.Location = new Point(12, 78);
            this.commandLinkButtonShield.Name = "commandLinkButtonShield";
            this.commandLinkButtonShield.Text = "Command link with shield";
            this.commandLinkButtonShield.Shield = true;
            // 
            // linkLabel
            // 
            this.linkLabel.Location = new Point(12, 150);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Text = "A link label";
            // 
            // mixedStateListView
            // 
            this.mixedStateListView.Items.AddRange(new ListViewItem[] {
            new ListViewItem("First item", "unchecked"),
            new ListViewItem("Second item", "checked"),
            new ListViewItem("Third item", "mixed")});
            this.mixedStateListView.Location = new Point(230, 12);
            this.mixedStateListView.Name = "mixedStateListView";
            this.mixedStateListView.Size = new Size(200, 120);
            this.mixedStateListView.View = View.List;
            // 
            // searchBox
            // 
            this.searchBox.Location = new Point(230, 145);
            this.searchBox.Name = "searchBox";
            // 
            // shieldButton
            // 
            this.shieldButton.Location = new Point(12, 185);
            this.shieldButton.Name = "shieldButton";
            this.shieldButton.Size = new Size(120, 25);
            this.shieldButton.Text = "Shield button";
            this.shieldButton.Shield = true;
            // 
            // contextMenuStripSplit
            // 
            this.contextMenuStripSplit.Items.Add("First choice");
            this.contextMenuStripSplit.Items.Add("Second choice");
            this.contextMenuStripSplit.Name = "contextMenuStripSplit";
            // 
            // splitButton
            // 
            this.splitButton.DropDownMenu = this.contextMenuStripSplit;
            this.splitButton.Location = new Point(230, 185);
            this.splitButton.Name = "splitButton";
            this.splitButton.Size = new Size(115, 25);
            this.splitButton.Text = "Split button";
            // 
            // FormExample
            // 
            this.ClientSize = new Size(450, 230);
            this.Controls.Add(this.commandLinkButtonNote);
            this.Controls.Add(this.commandLinkButtonShield);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.mixedStateListView);
            this.Controls.Add(this.searchBox);
            this.Controls.Add(this.shieldButton);
            this.Controls.Add(this.splitButton);
            this.Name = "FormExample";
            this.Text = "Aero.Controls example";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Aero.Controls.CommandLinkButton commandLinkButtonNote;
        private Aero.Controls.CommandLinkButton commandLinkButtonShield;
        private Aero.Controls.LinkLabel linkLabel;
        private Aero.Controls.MixedStateListView mixedStateListView;
        private Aero.Controls.SearchBox searchBox;
        private Aero.Controls.ShieldButton shieldButton;
        private Aero.Controls.SplitButton splitButton;
        private ContextMenuStrip contextMenuStripSplit;
    }
}
