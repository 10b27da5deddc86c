namespace Renlezo.ProjectCreator.WinForms
{
    partial class AboutDialog
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel panelBottom;
        private DevExpress.XtraEditors.SimpleButton butOk;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.LabelControl labelProductName;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelBottom = new System.Windows.Forms.FlowLayoutPanel();
            butOk = new DevExpress.XtraEditors.SimpleButton();
            panelMain = new System.Windows.Forms.Panel();
            labelWebsite = new DevExpress.XtraEditors.HyperlinkLabelControl();
            labelCopyright = new DevExpress.XtraEditors.LabelControl();
            labelVersion = new DevExpress.XtraEditors.LabelControl();
            labelProductName = new DevExpress.XtraEditors.LabelControl();
            labelEmail = new DevExpress.XtraEditors.HyperlinkLabelControl();
            panelBottom.SuspendLayout();
            panelMain.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.AutoSize = true;
            panelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelBottom.Controls.Add(butOk);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            panelBottom.Location = new System.Drawing.Point(0, 239);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(432, 32);
            panelBottom.TabIndex = 0;
            // 
            // butOk
            // 
            butOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            butOk.Appearance.Options.UseFont = true;
            butOk.AutoSize = true;
            butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            butOk.Location = new System.Drawing.Point(349, 3);
            butOk.MinimumSize = new System.Drawing.Size(80, 0);
            butOk.Name = "butOk";
            butOk.Padding = new System.Windows.Forms.Padding(2);
            butOk.Size = new System.Drawing.Size(80, 26);
            butOk.TabIndex = 0;
            butOk.Text = "Close";
            // 
            // panelMain
            // 
            panelMain.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            panelMain.Controls.Add(labelEmail);
            panelMain.Controls.Add(labelWebsite);
            panelMain.Controls.Add(labelCopyright);
            panelMain.Controls.Add(labelVersion);
            panelMain.Controls.Add(labelProductName);
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Padding = new System.Windows.Forms.Padding(5);
            panelMain.Size = new System.Drawing.Size(432, 239);
            panelMain.TabIndex = 1;
            // 
            // labelWebsite
            // 
            labelWebsite.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            labelWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            labelWebsite.Dock = System.Windows.Forms.DockStyle.Top;
            labelWebsite.Location = new System.Drawing.Point(5, 74);
            labelWebsite.Name = "labelWebsite";
            labelWebsite.Padding = new System.Windows.Forms.Padding(2, 15, 2, 2);
            labelWebsite.Size = new System.Drawing.Size(71, 32);
            labelWebsite.TabIndex = 3;
            labelWebsite.Text = "labelWebsite";
            // 
            // labelCopyright
            // 
            labelCopyright.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            labelCopyright.Dock = System.Windows.Forms.DockStyle.Top;
            labelCopyright.Location = new System.Drawing.Point(5, 55);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Padding = new System.Windows.Forms.Padding(2);
            labelCopyright.Size = new System.Drawing.Size(82, 19);
            labelCopyright.TabIndex = 2;
            labelCopyright.Text = "labelCopyright";
            // 
            // labelVersion
            // 
            labelVersion.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            labelVersion.Dock = System.Windows.Forms.DockStyle.Top;
            labelVersion.Location = new System.Drawing.Point(5, 34);
            labelVersion.Name = "labelVersion";
            labelVersion.Padding = new System.Windows.Forms.Padding(2);
            labelVersion.Size = new System.Drawing.Size(76, 21);
            labelVersion.TabIndex = 1;
            labelVersion.Text = "labelVersion";
            // 
            // labelProductName
            // 
            labelProductName.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            labelProductName.Appearance.ForeColor = System.Drawing.Color.FromArgb(107, 105, 190);
            labelProductName.Dock = System.Windows.Forms.DockStyle.Top;
            labelProductName.Location = new System.Drawing.Point(5, 5);
            labelProductName.Name = "labelProductName";
            labelProductName.Padding = new System.Windows.Forms.Padding(2);
            labelProductName.Size = new System.Drawing.Size(161, 29);
            labelProductName.TabIndex = 0;
            labelProductName.Text = "labelProductName";
            // 
            // labelEmail
            // 
            labelEmail.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            labelEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            labelEmail.Dock = System.Windows.Forms.DockStyle.Top;
            labelEmail.Location = new System.Drawing.Point(5, 106);
            labelEmail.Name = "labelEmail";
            labelEmail.Padding = new System.Windows.Forms.Padding(2, 15, 2, 2);
            labelEmail.Size = new System.Drawing.Size(128, 32);
            labelEmail.TabIndex = 4;
            labelEmail.Text = "bitfiles@renlezo.com.au";
            labelEmail.HyperlinkClick += labelEmail_HyperlinkClick;
            // 
            // AboutDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(432, 271);
            Controls.Add(panelMain);
            Controls.Add(panelBottom);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            Name = "AboutDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "AboutDialog";
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelCopyright;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.HyperlinkLabelControl labelWebsite;
        private DevExpress.XtraEditors.HyperlinkLabelControl labelEmail;
    }
}
