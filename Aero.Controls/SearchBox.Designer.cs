namespace Aero.Controls
{
    partial class SearchBox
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
            this.SearchIcon = new System.Windows.Forms.PictureBox();
            this.SearchTextBox = new Aero.Controls.SearchTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // SearchIcon
            // 
            this.SearchIcon.Dock = System.Windows.Forms.DockStyle.Right;
            this.SearchIcon.Image = global::Aero.Controls.Properties.Resources.inactive_search;
            this.SearchIcon.InitialImage = global::Aero.Controls.Properties.Resources.inactive_search;
            this.SearchIcon.Location = new System.Drawing.Point(179, 0);
            this.SearchIcon.Margin = new System.Windows.Forms.Padding(1);
            this.SearchIcon.Name = "SearchIcon";
            this.SearchIcon.Size = new System.Drawing.Size(23, 24);
            this.SearchIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SearchIcon.TabIndex = 1;
            this.SearchIcon.TabStop = false;
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SearchTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.SearchTextBox.ForeColor = System.Drawing.Color.Gray;
            this.SearchTextBox.Location = new System.Drawing.Point(2, 3);
            this.SearchTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(180, 16);
            this.SearchTextBox.TabIndex = 0;
            this.SearchTextBox.Text = "Search";
            // 
            // SearchBox
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.SearchIcon);
            this.Controls.Add(this.SearchTextBox);
            this.Name = "SearchBox";
            this.Size = new System.Drawing.Size(202, 24);
            ((System.ComponentModel.ISupportInitialize)(this.SearchIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox SearchIcon;
    }
}
