using System.Drawing;
using System.Windows.Forms;
using AeroWizard;
using WindowsFormsAero;

namespace WifiCop.Wizard {
    partial class FormWizard {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWizard));
            this.wizardControlMain = new WizardControl();
            this.wizardPageNoNetworks = new WizardPage();
            this.label1 = new Label();
            this.wizardPageAutodetectStep = new WizardPage();
            this.wizardPageSelectNetwork = new WizardPage();
            this.verticalPanel1 = new VerticalPanel();
            this.wizardPageFinish = new WizardPage();
            this.checkBoxStartup = new CheckBox();
            this.linkLabelProtecting = new LinkLabel();
            this.label2 = new Label();
            this.imageList1 = new ImageList(this.components);
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).BeginInit();
            this.wizardPageNoNetworks.SuspendLayout();
            this.wizardPageSelectNetwork.SuspendLayout();
            this.wizardPageFinish.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControlMain
            // 
            this.wizardControlMain.Location = new Point(0, 0);
            this.wizardControlMain.Name = "wizardControlMain";
            this.wizardControlMain.Pages.Add(this.wizardPageNoNetworks);
            this.wizardControlMain.Pages.Add(this.wizardPageAutodetectStep);
            this.wizardControlMain.Pages.Add(this.wizardPageSelectNetwork);
            this.wizardControlMain.Pages.Add(this.wizardPageFinish);
            this.wizardControlMain.Size = new Size(626, 511);
            this.wizardControlMain.SuppressParentFormCaptionSync = true;
            this.wizardControlMain.SuppressParentFormIconSync = true;
            this.wizardControlMain.TabIndex = 0;
            this.wizardControlMain.Title = "Wifi Cop";
            this.wizardControlMain.TitleIcon = ((Icon)(resources.GetObject("wizardControlMain.TitleIcon")));
            this.wizardControlMain.Cancelled += new System.EventHandler(this.wizardControl1_Cancelled);
            this.wizardControlMain.Finished += new System.EventHandler(this.wizardControl1_Finished);
            this.wizardControlMain.SelectedPageChanged += new System.EventHandler(this.wizardControl1_SelectedPageChanged);
            // 
            // wizardPageNoNetworks
            // 
            this.wizardPageNoNetworks.Controls.Add(this.label1);
            this.wizardPageNoNetworks.Name = "wizardPageNoNetworks";
            this.wizardPageNoNetworks.ShowNext = false;
            this.wizardPageNoNetworks.Size = new Size(579, 357);
            this.wizardPageNoNetworks.TabIndex = 3;
            this.wizardPageNoNetworks.Text = "No active wireless connection has been detected";
            this.wizardPageNoNetworks.Initialize += new System.EventHandler<WizardPageInitEventArgs>(this.wizardPageNoNetworks_Initialize);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(573, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "No active wireless connection has been detected on your PC. Please press 'Next' to select the network you'd like to monitor manualy or connect to a wireless network and press 'Retry' when done";
            // 
            // wizardPageAutodetectStep
            // 
            this.wizardPageAutodetectStep.Name = "wizardPageAutodetectStep";
            this.wizardPageAutodetectStep.ShowNext = false;
            this.wizardPageAutodetectStep.Size = new Size(579, 357);
            this.wizardPageAutodetectStep.TabIndex = 2;
            this.wizardPageAutodetectStep.Text = "Select the network to monitor";
            // 
            // wizardPageSelectNetwork
            // 
            this.wizardPageSelectNetwork.Controls.Add(this.verticalPanel1);
            this.wizardPageSelectNetwork.Name = "wizardPageSelectNetwork";
            this.wizardPageSelectNetwork.ShowNext = false;
            this.wizardPageSelectNetwork.Size = new Size(579, 357);
            this.wizardPageSelectNetwork.TabIndex = 0;
            this.wizardPageSelectNetwork.Text = "Choose the network to monitor";
            // 
            // verticalPanel1
            // 
            this.verticalPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.verticalPanel1.AutoScroll = true;
            this.verticalPanel1.AutoScrollMinSize = new Size(390, 300);
            this.verticalPanel1.BackColor = SystemColors.ControlLightLight;
            this.verticalPanel1.BackgroundImageLayout = ImageLayout.None;
            this.verticalPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.verticalPanel1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.verticalPanel1.Location = new Point(0, 0);
            this.verticalPanel1.Name = "verticalPanel1";
            this.verticalPanel1.RenderOnGlass = true;
            this.verticalPanel1.Size = new Size(576, 357);
            this.verticalPanel1.TabIndex = 8;
            // 
            // wizardPageFinish
            // 
            this.wizardPageFinish.AllowCancel = false;
            this.wizardPageFinish.Controls.Add(this.checkBoxStartup);
            this.wizardPageFinish.Controls.Add(this.linkLabelProtecting);
            this.wizardPageFinish.Controls.Add(this.label2);
            this.wizardPageFinish.Name = "wizardPageFinish";
            this.wizardPageFinish.Size = new Size(579, 357);
            this.wizardPageFinish.TabIndex = 4;
            this.wizardPageFinish.Text = "Setup Complete";
            // 
            // checkBoxStartup
            // 
            this.checkBoxStartup.AutoSize = true;
            this.checkBoxStartup.Checked = true;
            this.checkBoxStartup.CheckState = CheckState.Checked;
            this.checkBoxStartup.Location = new Point(398, 338);
            this.checkBoxStartup.Name = "checkBoxStartup";
            this.checkBoxStartup.Size = new Size(178, 19);
            this.checkBoxStartup.TabIndex = 2;
            this.checkBoxStartup.Text = "Run WiFi Cop in background";
            this.checkBoxStartup.UseVisualStyleBackColor = true;
            // 
            // linkLabelProtecting
            // 
            this.linkLabelProtecting.AutoSize = true;
            this.linkLabelProtecting.Location = new Point(3, 150);
            this.linkLabelProtecting.Name = "linkLabelProtecting";
            this.linkLabelProtecting.Size = new Size(222, 15);
            this.linkLabelProtecting.TabIndex = 1;
            this.linkLabelProtecting.TabStop = true;
            this.linkLabelProtecting.Text = "Protecting your wireless network manual";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.Location = new Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(558, 150);
            this.label2.TabIndex = 0;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(579, 357);
            this.panel1.TabIndex = 0;
            // 
            // FormWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(626, 511);
            this.Controls.Add(this.wizardControlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWizard";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.FormWizard_FormClosing);
            this.Load += new System.EventHandler(this.FormWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).EndInit();
            this.wizardPageNoNetworks.ResumeLayout(false);
            this.wizardPageSelectNetwork.ResumeLayout(false);
            this.wizardPageFinish.ResumeLayout(false);
            this.wizardPageFinish.PerformLayout();
            this.ResumeLayout(false);
        }

        private WizardPage wizardPageSelectNetwork;
        public WizardControl wizardControlMain;
        private ImageList imageList1;
        private VerticalPanel verticalPanel1;
        private WizardPage wizardPageAutodetectStep;
        private WizardPage wizardPageNoNetworks;
        private Label label1;
        private Panel panel1;
        private WizardPage wizardPageFinish;
        private LinkLabel linkLabelProtecting;
        private Label label2;
        private CheckBox checkBoxStartup;
    }
}
