using System.Drawing;
using System.Windows.Forms;

namespace WifiCop.Forms {
    partial class FormNewDevice {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.textBoxName = new TextBox();
            this.textBoxIP = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBoxMacAddress = new TextBox();
            this.buttonAdd = new Button();
            this.label4 = new Label();
            this.buttonIgnore = new Button();
            this.checkBoxDontDisplayAgain = new CheckBox();
            this.textBoxManufacturer = new TextBox();
            this.label5 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(112, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new Point(211, 56);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(295, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new Point(211, 82);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.ReadOnly = true;
            this.textBoxIP.Size = new Size(295, 20);
            this.textBoxIP.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(112, 85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "IP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(112, 111);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "MAC Address";
            // 
            // textBoxMacAddress
            // 
            this.textBoxMacAddress.Location = new Point(211, 108);
            this.textBoxMacAddress.Name = "textBoxMacAddress";
            this.textBoxMacAddress.ReadOnly = true;
            this.textBoxMacAddress.Size = new Size(295, 20);
            this.textBoxMacAddress.TabIndex = 5;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(115, 194);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(127, 43);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "Add to Whitelist";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // label4
            // 
            this.label4.Location = new Point(112, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(393, 44);
            this.label4.TabIndex = 7;
            this.label4.Text = "Whitisting the device will prevent any notifications regarding this device in future.\r\n\r\nUse whitelist manager to remove device if you change your mind";
            // 
            // buttonIgnore
            // 
            this.buttonIgnore.Location = new Point(368, 194);
            this.buttonIgnore.Name = "buttonIgnore";
            this.buttonIgnore.Size = new Size(127, 43);
            this.buttonIgnore.TabIndex = 8;
            this.buttonIgnore.Text = "Ignore";
            this.buttonIgnore.UseVisualStyleBackColor = true;
            this.buttonIgnore.Click += new System.EventHandler(this.buttonIgnore_Click);
            // 
            // checkBoxDontDisplayAgain
            // 
            this.checkBoxDontDisplayAgain.AutoSize = true;
            this.checkBoxDontDisplayAgain.Location = new Point(116, 162);
            this.checkBoxDontDisplayAgain.Name = "checkBoxDontDisplayAgain";
            this.checkBoxDontDisplayAgain.Size = new Size(166, 17);
            this.checkBoxDontDisplayAgain.TabIndex = 10;
            this.checkBoxDontDisplayAgain.Text = "Don't pop-up this dialog again";
            this.checkBoxDontDisplayAgain.UseVisualStyleBackColor = true;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Location = new Point(211, 134);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new Size(295, 20);
            this.textBoxManufacturer.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(113, 137);
            this.label5.Name = "label5";
            this.label5.Size = new Size(70, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Manufacturer";
            // 
            // FormNewDevice
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(517, 249);
            this.Controls.Add(this.textBoxManufacturer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBoxDontDisplayAgain);
            this.Controls.Add(this.buttonIgnore);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.textBoxMacAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add New Device";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox textBoxName;
        private TextBox textBoxIP;
        private Label label2;
        private Label label3;
        private TextBox textBoxMacAddress;
        private Button buttonAdd;
        private Label label4;
        private Button buttonIgnore;
        private CheckBox checkBoxDontDisplayAgain;
        private TextBox textBoxManufacturer;
        private Label label5;
    }
}
