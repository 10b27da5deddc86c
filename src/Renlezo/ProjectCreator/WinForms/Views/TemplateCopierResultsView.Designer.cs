namespace Renlezo.ProjectCreator.WinForms.Views
{
  partial class TemplateCopierResultsView
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateCopierResultsView));
      this.gridControl1 = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.panelBottom = new System.Windows.Forms.FlowLayoutPanel();
      this.butClose = new DevExpress.XtraEditors.SimpleButton();
      this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      this.panelBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // gridControl1
      // 
      this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl1.Location = new System.Drawing.Point(0, 66);
      this.gridControl1.MainView = this.gridView1;
      this.gridControl1.Name = "gridControl1";
      this.gridControl1.Size = new System.Drawing.Size(508, 212);
      this.gridControl1.TabIndex = 0;
      this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
      // 
      // gridView1
      // 
      this.gridView1.GridControl = this.gridControl1;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.OptionsView.ShowIndicator = false;
      // 
      // panelBottom
      // 
      this.panelBottom.AutoSize = true;
      this.panelBottom.Controls.Add(this.butClose);
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.panelBottom.Location = new System.Drawing.Point(0, 278);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(508, 48);
      this.panelBottom.TabIndex = 1;
      // 
      // butClose
      // 
      this.butClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.butClose.Appearance.Options.UseFont = true;
      this.butClose.AutoSize = true;
      this.butClose.Image = ((System.Drawing.Image)(resources.GetObject("butClose.Image")));
      this.butClose.Location = new System.Drawing.Point(428, 3);
      this.butClose.MinimumSize = new System.Drawing.Size(64, 32);
      this.butClose.Name = "butClose";
      this.butClose.Padding = new System.Windows.Forms.Padding(2);
      this.butClose.Size = new System.Drawing.Size(77, 42);
      this.butClose.TabIndex = 2;
      this.butClose.Text = "Close";
      this.butClose.Click += new System.EventHandler(this.butClose_Click);
      // 
      // progressPanel1
      // 
      this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.progressPanel1.Appearance.Options.UseBackColor = true;
      this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.progressPanel1.Location = new System.Drawing.Point(0, 0);
      this.progressPanel1.Name = "progressPanel1";
      this.progressPanel1.Size = new System.Drawing.Size(508, 66);
      this.progressPanel1.TabIndex = 2;
      this.progressPanel1.Text = "progressPanel1";
      // 
      // TemplateCopierResultsView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl1);
      this.Controls.Add(this.panelBottom);
      this.Controls.Add(this.progressPanel1);
      this.Name = "TemplateCopierResultsView";
      this.Size = new System.Drawing.Size(508, 326);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      this.panelBottom.ResumeLayout(false);
      this.panelBottom.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private System.Windows.Forms.FlowLayoutPanel panelBottom;
    private DevExpress.XtraEditors.SimpleButton butClose;
    private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
  }
}
