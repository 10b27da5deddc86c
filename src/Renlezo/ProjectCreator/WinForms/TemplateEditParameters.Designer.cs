namespace Renlezo.ProjectCreator.WinForms {
    partial class TemplateEditParameters {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditParameters));
            this.gridControlTemplateParameters = new DevExpress.XtraGrid.GridControl();
            this.templateParametersRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewTemplateParameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParameterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTextToSearchFor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTextToReplaceWith = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEditParameterDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barEditParameters = new DevExpress.XtraBars.Bar();
            this.itemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.itemRemove = new DevExpress.XtraBars.BarButtonItem();
            this.itemMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.itemMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTemplateParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateParametersRowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTemplateParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditParameterDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlTemplateParameters
            // 
            this.gridControlTemplateParameters.DataSource = this.templateParametersRowBindingSource;
            this.gridControlTemplateParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTemplateParameters.Location = new System.Drawing.Point(0, 40);
            this.gridControlTemplateParameters.MainView = this.gridViewTemplateParameters;
            this.gridControlTemplateParameters.Name = "gridControlTemplateParameters";
            this.gridControlTemplateParameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEditParameterDescription});
            this.gridControlTemplateParameters.Size = new System.Drawing.Size(746, 332);
            this.gridControlTemplateParameters.TabIndex = 5;
            this.gridControlTemplateParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTemplateParameters});
            // 
            // templateParametersRowBindingSource
            // 
            this.templateParametersRowBindingSource.DataSource = typeof(Renlezo.ProjectCreator.WinForms.TemplateOptionAndValue);
            // 
            // gridViewTemplateParameters
            // 
            this.gridViewTemplateParameters.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.gridViewTemplateParameters.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewTemplateParameters.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.gridViewTemplateParameters.Appearance.Row.Options.UseFont = true;
            this.gridViewTemplateParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParameterName,
            this.colTextToSearchFor,
            this.colTextToReplaceWith});
            this.gridViewTemplateParameters.GridControl = this.gridControlTemplateParameters;
            this.gridViewTemplateParameters.Name = "gridViewTemplateParameters";
            this.gridViewTemplateParameters.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewTemplateParameters.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewTemplateParameters.OptionsView.RowAutoHeight = true;
            this.gridViewTemplateParameters.OptionsView.ShowGroupPanel = false;
            this.gridViewTemplateParameters.OptionsView.ShowIndicator = false;
            this.gridViewTemplateParameters.RowHeight = 30;
            // 
            // colParameterName
            // 
            this.colParameterName.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colParameterName.AppearanceCell.Options.UseBackColor = true;
            this.colParameterName.FieldName = "ParameterName";
            this.colParameterName.Name = "colParameterName";
            this.colParameterName.OptionsColumn.AllowEdit = false;
            this.colParameterName.OptionsColumn.ReadOnly = true;
            this.colParameterName.OptionsColumn.TabStop = false;
            // 
            // colTextToSearchFor
            // 
            this.colTextToSearchFor.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colTextToSearchFor.AppearanceCell.Options.UseBackColor = true;
            this.colTextToSearchFor.FieldName = "TextToSearchFor";
            this.colTextToSearchFor.Name = "colTextToSearchFor";
            this.colTextToSearchFor.OptionsColumn.AllowEdit = false;
            this.colTextToSearchFor.OptionsColumn.ReadOnly = true;
            this.colTextToSearchFor.OptionsColumn.TabStop = false;
            this.colTextToSearchFor.Visible = true;
            this.colTextToSearchFor.VisibleIndex = 0;
            // 
            // colTextToReplaceWith
            // 
            this.colTextToReplaceWith.FieldName = "TextToReplaceWith";
            this.colTextToReplaceWith.Name = "colTextToReplaceWith";
            this.colTextToReplaceWith.Visible = true;
            this.colTextToReplaceWith.VisibleIndex = 1;
            // 
            // repositoryItemMemoEditParameterDescription
            // 
            this.repositoryItemMemoEditParameterDescription.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEditParameterDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemMemoEditParameterDescription.Name = "repositoryItemMemoEditParameterDescription";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barEditParameters});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.itemAdd,
            this.itemRemove,
            this.itemMoveUp,
            this.itemMoveDown});
            this.barManager1.MainMenu = this.barEditParameters;
            this.barManager1.MaxItemId = 4;
            // 
            // barEditParameters
            // 
            this.barEditParameters.BarName = "Main menu";
            this.barEditParameters.DockCol = 0;
            this.barEditParameters.DockRow = 0;
            this.barEditParameters.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barEditParameters.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.itemAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemMoveDown)});
            this.barEditParameters.OptionsBar.MultiLine = true;
            this.barEditParameters.OptionsBar.UseWholeRow = true;
            this.barEditParameters.Text = "Main menu";
            // 
            // itemAdd
            // 
            this.itemAdd.Caption = "Add";
            this.itemAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("itemAdd.Glyph")));
            this.itemAdd.Id = 0;
            this.itemAdd.Name = "itemAdd";
            this.itemAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.itemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemAdd_ItemClick);
            // 
            // itemRemove
            // 
            this.itemRemove.Caption = "Remove";
            this.itemRemove.Glyph = ((System.Drawing.Image)(resources.GetObject("itemRemove.Glyph")));
            this.itemRemove.Id = 1;
            this.itemRemove.Name = "itemRemove";
            this.itemRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.itemRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemRemove_ItemClick);
            // 
            // itemMoveUp
            // 
            this.itemMoveUp.Caption = "Move Up";
            this.itemMoveUp.Glyph = ((System.Drawing.Image)(resources.GetObject("itemMoveUp.Glyph")));
            this.itemMoveUp.Id = 2;
            this.itemMoveUp.Name = "itemMoveUp";
            this.itemMoveUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.itemMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemMoveUp_ItemClick);
            // 
            // itemMoveDown
            // 
            this.itemMoveDown.Caption = "Move Down";
            this.itemMoveDown.Glyph = ((System.Drawing.Image)(resources.GetObject("itemMoveDown.Glyph")));
            this.itemMoveDown.Id = 3;
            this.itemMoveDown.Name = "itemMoveDown";
            this.itemMoveDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.itemMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemMoveDown_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(746, 40);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 372);
            this.barDockControlBottom.Size = new System.Drawing.Size(746, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 40);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 332);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(746, 40);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 332);
            // 
            // TemplateEditParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlTemplateParameters);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Name = "TemplateEditParameters";
            this.Size = new System.Drawing.Size(746, 372);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTemplateParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateParametersRowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTemplateParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditParameterDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlTemplateParameters;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTemplateParameters;
        private System.Windows.Forms.BindingSource templateParametersRowBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colParameterName;
        private DevExpress.XtraGrid.Columns.GridColumn colTextToSearchFor;
        private DevExpress.XtraGrid.Columns.GridColumn colTextToReplaceWith;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditParameterDescription;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barEditParameters;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem itemAdd;
        private DevExpress.XtraBars.BarButtonItem itemRemove;
        private DevExpress.XtraBars.BarButtonItem itemMoveUp;
        private DevExpress.XtraBars.BarButtonItem itemMoveDown;
    }
}
