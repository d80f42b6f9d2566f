using System.Drawing;
using System.Windows.Forms;
using WifiCop.Controls;

namespace WifiCop {
    partial class FormConnections {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolStripMain = new ToolStrip();
            this.toolStripButtonClear = new ToolStripButton();
            this.computersListControl = new ComputersListControl();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonClear});
            this.toolStripMain.Location = new Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new Size(1088, 25);
            this.toolStripMain.TabIndex = 0;
            // 
            // toolStripButtonClear
            // 
            this.toolStripButtonClear.Image = global::WifiCop.Properties.Resources.clear;
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Size = new Size(54, 22);
            this.toolStripButtonClear.Text = "Clear";
            this.toolStripButtonClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);
            // 
            // computersListControl
            // 
            this.computersListControl.Dock = DockStyle.Fill;
            this.computersListControl.Location = new Point(0, 25);
            this.computersListControl.Name = "computersListControl";
            this.computersListControl.Size = new Size(1088, 404);
            this.computersListControl.TabIndex = 1;
            // 
            // FormConnections
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1088, 429);
            this.Controls.Add(this.computersListControl);
            this.Controls.Add(this.toolStripMain);
            this.Name = "FormConnections";
            this.Text = "WiFi Cop";
            this.Load += new System.EventHandler(this.FormConnections_Load);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ToolStrip toolStripMain;
        private ToolStripButton toolStripButtonClear;
        private ComputersListControl computersListControl;
    }
}
