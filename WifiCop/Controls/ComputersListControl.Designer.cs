namespace WifiCop.Controls
{
    partial class ComputersListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewComputers = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMac = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastSeen = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToWhitelistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDeviceNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFromWhitelistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeaderManufacturer = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewComputers
            // 
            this.listViewComputers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewComputers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderMac,
            this.columnHeaderIpAddress,
            this.columnHeaderStatus,
            this.columnHeaderLastSeen,
            this.columnHeaderManufacturer});
            this.listViewComputers.ContextMenuStrip = this.contextMenuStripDevices;
            this.listViewComputers.FullRowSelect = true;
            this.listViewComputers.Location = new System.Drawing.Point(0, 0);
            this.listViewComputers.Name = "listViewComputers";
            this.listViewComputers.Size = new System.Drawing.Size(1088, 404);
            this.listViewComputers.TabIndex = 2;
            this.listViewComputers.UseCompatibleStateImageBehavior = false;
            this.listViewComputers.View = System.Windows.Forms.View.Details;
            this.listViewComputers.DoubleClick += new System.EventHandler(this.addToWhitelistToolStripMenuItem_Click);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Device";
            this.columnHeaderName.Width = 172;
            // 
            // columnHeaderMac
            // 
            this.columnHeaderMac.Text = "Mac Address";
            this.columnHeaderMac.Width = 150;
            // 
            // columnHeaderIpAddress
            // 
            this.columnHeaderIpAddress.Text = "IP Address";
            this.columnHeaderIpAddress.Width = 107;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "Status";
            this.columnHeaderStatus.Width = 94;
            // 
            // columnHeaderLastSeen
            // 
            this.columnHeaderLastSeen.Text = "Last Seen";
            this.columnHeaderLastSeen.Width = 128;
            // 
            // contextMenuStripDevices
            // 
            this.contextMenuStripDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToWhitelistToolStripMenuItem,
            this.changeDeviceNameToolStripMenuItem,
            this.removeFromWhitelistToolStripMenuItem,
            this.hideDeviceToolStripMenuItem});
            this.contextMenuStripDevices.Name = "contextMenuStripDevices";
            this.contextMenuStripDevices.Size = new System.Drawing.Size(196, 92);
            this.contextMenuStripDevices.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDevices_Opening);
            // 
            // addToWhitelistToolStripMenuItem
            // 
            this.addToWhitelistToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.addToWhitelistToolStripMenuItem.Name = "addToWhitelistToolStripMenuItem";
            this.addToWhitelistToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.addToWhitelistToolStripMenuItem.Text = "Add to Whitelist";
            this.addToWhitelistToolStripMenuItem.Click += new System.EventHandler(this.addToWhitelistToolStripMenuItem_Click);
            // 
            // changeDeviceNameToolStripMenuItem
            // 
            this.changeDeviceNameToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.changeDeviceNameToolStripMenuItem.Name = "changeDeviceNameToolStripMenuItem";
            this.changeDeviceNameToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.changeDeviceNameToolStripMenuItem.Text = "Change Device Name";
            this.changeDeviceNameToolStripMenuItem.Click += new System.EventHandler(this.addToWhitelistToolStripMenuItem_Click);
            // 
            // removeFromWhitelistToolStripMenuItem
            // 
            this.removeFromWhitelistToolStripMenuItem.Name = "removeFromWhitelistToolStripMenuItem";
            this.removeFromWhitelistToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.removeFromWhitelistToolStripMenuItem.Text = "Remove from Whitelist";
            this.removeFromWhitelistToolStripMenuItem.Click += new System.EventHandler(this.removeFromWhitelistToolStripMenuItem_Click);
            // 
            // hideDeviceToolStripMenuItem
            // 
            this.hideDeviceToolStripMenuItem.Name = "hideDeviceToolStripMenuItem";
            this.hideDeviceToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.hideDeviceToolStripMenuItem.Text = "Hide";
            this.hideDeviceToolStripMenuItem.Click += new System.EventHandler(this.hideDeviceToolStripMenuItem_Click);
            // 
            // columnHeaderManufacturer
            // 
            this.columnHeaderManufacturer.Text = "Manufacturer";
            this.columnHeaderManufacturer.Width = 199;
            // 
            // ComputersListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewComputers);
            this.Name = "ComputersListControl";
            this.Size = new System.Drawing.Size(1088, 404);
            this.contextMenuStripDevices.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewComputers;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderMac;
        private System.Windows.Forms.ColumnHeader columnHeaderIpAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderLastSeen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDevices;
        private System.Windows.Forms.ToolStripMenuItem addToWhitelistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeDeviceNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFromWhitelistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideDeviceToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderManufacturer;
    }
}
