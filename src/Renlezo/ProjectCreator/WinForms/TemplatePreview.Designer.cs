namespace Renlezo.ProjectCreator.WinForms {
    partial class TemplatePreview {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.templatePreviewRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOldFilename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewFilename = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatePreviewRowBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.templatePreviewRowBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(602, 483);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOldFilename,
            this.colNewFilename});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // templatePreviewRowBindingSource
            // 
            this.templatePreviewRowBindingSource.DataSource = typeof(Renlezo.ProjectCreator.WinForms.TemplatePreviewRow);
            // 
            // colOldFilename
            // 
            this.colOldFilename.FieldName = "OldFilename";
            this.colOldFilename.Name = "colOldFilename";
            this.colOldFilename.Visible = true;
            this.colOldFilename.VisibleIndex = 0;
            // 
            // colNewFilename
            // 
            this.colNewFilename.FieldName = "NewFilename";
            this.colNewFilename.Name = "colNewFilename";
            this.colNewFilename.Visible = true;
            this.colNewFilename.VisibleIndex = 1;
            // 
            // TemplatePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "TemplatePreview";
            this.Size = new System.Drawing.Size(602, 483);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatePreviewRowBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource templatePreviewRowBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOldFilename;
        private DevExpress.XtraGrid.Columns.GridColumn colNewFilename;
    }
}
