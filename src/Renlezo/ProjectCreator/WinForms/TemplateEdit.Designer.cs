namespace Renlezo.ProjectCreator.WinForms
{
    partial class TemplateEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEdit));
            this.labelTemplateName = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlTop = new DevExpress.XtraLayout.LayoutControl();
            this.editTemplateDescription = new DevExpress.XtraEditors.TextEdit();
            this.editTemplateName = new DevExpress.XtraEditors.TextEdit();
            this.butChooserDestination = new DevExpress.XtraEditors.SimpleButton();
            this.editDestinationFolder = new DevExpress.XtraEditors.TextEdit();
            this.labelTemplateDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelSourcePath = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlTopGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemLabelTemplateName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemDestinationFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLabelTemplateDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemLabelSourcePath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemEditTemplateName = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemEditTemplateDecription = new DevExpress.XtraLayout.LayoutControlItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butPreview = new DevExpress.XtraEditors.SimpleButton();
            this.butCreateProject = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerTextAndPreview = new DevExpress.XtraEditors.SplitContainerControl();
            this.templateEditParameters1 = new Renlezo.ProjectCreator.WinForms.TemplateEditParameters();
            this.labelTextToChange = new DevExpress.XtraEditors.LabelControl();
            this.templatePreview1 = new Renlezo.ProjectCreator.WinForms.TemplatePreview();
            this.labelPreview = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTop)).BeginInit();
            this.layoutControlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemplateDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTemplateName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDestinationFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTopGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelTemplateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDestinationFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelTemplateDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLabelSourcePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemEditTemplateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemEditTemplateDecription)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTextAndPreview)).BeginInit();
            this.splitContainerTextAndPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTemplateName
            // 
            this.labelTemplateName.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelTemplateName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(58)))), ((int)(((byte)(150)))));
            this.labelTemplateName.Location = new System.Drawing.Point(2, 2);
            this.labelTemplateName.Name = "labelTemplateName";
            this.labelTemplateName.Size = new System.Drawing.Size(169, 20);
            this.labelTemplateName.StyleController = this.layoutControlTop;
            this.labelTemplateName.TabIndex = 0;
            this.labelTemplateName.Text = "labelTemplateName";
            // 
            // layoutControlTop
            // 
            this.layoutControlTop.Appearance.Control.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.layoutControlTop.Appearance.Control.Options.UseFont = true;
            this.layoutControlTop.AutoSize = true;
            this.layoutControlTop.Controls.Add(this.editTemplateDescription);
            this.layoutControlTop.Controls.Add(this.editTemplateName);
            this.layoutControlTop.Controls.Add(this.butChooserDestination);
            this.layoutControlTop.Controls.Add(this.editDestinationFolder);
            this.layoutControlTop.Controls.Add(this.labelTemplateDescription);
            this.layoutControlTop.Controls.Add(this.labelSourcePath);
            this.layoutControlTop.Controls.Add(this.labelTemplateName);
            this.layoutControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlTop.Location = new System.Drawing.Point(5, 5);
            this.layoutControlTop.Name = "layoutControlTop";
            this.layoutControlTop.Root = this.layoutControlTopGroupRoot;
            this.layoutControlTop.Size = new System.Drawing.Size(582, 198);
            this.layoutControlTop.TabIndex = 1;
            this.layoutControlTop.Text = "layoutControl1";
            // 
            // editTemplateDescription
            // 
            this.editTemplateDescription.Location = new System.Drawing.Point(129, 114);
            this.editTemplateDescription.Name = "editTemplateDescription";
            this.editTemplateDescription.Size = new System.Drawing.Size(451, 24);
            this.editTemplateDescription.StyleController = this.layoutControlTop;
            this.editTemplateDescription.TabIndex = 7;
            // 
            // editTemplateName
            // 
            this.editTemplateName.Location = new System.Drawing.Point(129, 26);
            this.editTemplateName.Name = "editTemplateName";
            this.editTemplateName.Size = new System.Drawing.Size(451, 24);
            this.editTemplateName.StyleController = this.layoutControlTop;
            this.editTemplateName.TabIndex = 6;
            // 
            // butChooserDestination
            // 
            this.butChooserDestination.Location = new System.Drawing.Point(489, 162);
            this.butChooserDestination.Name = "butChooserDestination";
            this.butChooserDestination.Size = new System.Drawing.Size(91, 24);
            this.butChooserDestination.StyleController = this.layoutControlTop;
            this.butChooserDestination.TabIndex = 5;
            this.butChooserDestination.Text = "Choose...";
            this.butChooserDestination.Click += new System.EventHandler(this.butChooserDestination_Click);
            // 
            // editDestinationFolder
            // 
            this.editDestinationFolder.Location = new System.Drawing.Point(129, 162);
            this.editDestinationFolder.Name = "editDestinationFolder";
            this.editDestinationFolder.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.editDestinationFolder.Properties.Appearance.Options.UseFont = true;
            this.editDestinationFolder.Size = new System.Drawing.Size(356, 24);
            this.editDestinationFolder.StyleController = this.layoutControlTop;
            this.editDestinationFolder.TabIndex = 4;
            // 
            // labelTemplateDescription
            // 
            this.labelTemplateDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelTemplateDescription.Location = new System.Drawing.Point(2, 73);
            this.labelTemplateDescription.Name = "labelTemplateDescription";
            this.labelTemplateDescription.Size = new System.Drawing.Size(148, 17);
            this.labelTemplateDescription.StyleController = this.layoutControlTop;
            this.labelTemplateDescription.TabIndex = 1;
            this.labelTemplateDescription.Text = "labelTemplateDescription";
            // 
            // labelSourcePath
            // 
            this.labelSourcePath.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelSourcePath.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelSourcePath.Location = new System.Drawing.Point(2, 54);
            this.labelSourcePath.Name = "labelSourcePath";
            this.labelSourcePath.Size = new System.Drawing.Size(85, 15);
            this.labelSourcePath.StyleController = this.layoutControlTop;
            this.labelSourcePath.TabIndex = 1;
            this.labelSourcePath.Text = "labelSourcePath";
            // 
            // layoutControlTopGroupRoot
            // 
            this.layoutControlTopGroupRoot.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.layoutControlTopGroupRoot.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlTopGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlTopGroupRoot.GroupBordersVisible = false;
            this.layoutControlTopGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemLabelTemplateName,
            this.layoutItemDestinationFolder,
            this.itemLabelTemplateDescription,
            this.layoutItemLabelSourcePath,
            this.layoutControlItem2,
            this.itemEditTemplateName,
            this.itemEditTemplateDecription});
            this.layoutControlTopGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTopGroupRoot.Name = "layoutControlTopGroupRoot";
            this.layoutControlTopGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlTopGroupRoot.Size = new System.Drawing.Size(582, 198);
            this.layoutControlTopGroupRoot.TextVisible = false;
            // 
            // itemLabelTemplateName
            // 
            this.itemLabelTemplateName.Control = this.labelTemplateName;
            this.itemLabelTemplateName.FillControlToClientArea = false;
            this.itemLabelTemplateName.Location = new System.Drawing.Point(0, 0);
            this.itemLabelTemplateName.MinSize = new System.Drawing.Size(201, 24);
            this.itemLabelTemplateName.Name = "itemLabelTemplateName";
            this.itemLabelTemplateName.Size = new System.Drawing.Size(582, 24);
            this.itemLabelTemplateName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemLabelTemplateName.TextSize = new System.Drawing.Size(0, 0);
            this.itemLabelTemplateName.TextVisible = false;
            // 
            // layoutItemDestinationFolder
            // 
            this.layoutItemDestinationFolder.Control = this.editDestinationFolder;
            this.layoutItemDestinationFolder.Location = new System.Drawing.Point(0, 160);
            this.layoutItemDestinationFolder.Name = "layoutItemDestinationFolder";
            this.layoutItemDestinationFolder.Size = new System.Drawing.Size(487, 38);
            this.layoutItemDestinationFolder.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutItemDestinationFolder.Text = "Destination Folder";
            this.layoutItemDestinationFolder.TextSize = new System.Drawing.Size(124, 17);
            // 
            // itemLabelTemplateDescription
            // 
            this.itemLabelTemplateDescription.Control = this.labelTemplateDescription;
            this.itemLabelTemplateDescription.Location = new System.Drawing.Point(0, 71);
            this.itemLabelTemplateDescription.Name = "itemLabelTemplateDescription";
            this.itemLabelTemplateDescription.Size = new System.Drawing.Size(582, 41);
            this.itemLabelTemplateDescription.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.itemLabelTemplateDescription.TextSize = new System.Drawing.Size(0, 0);
            this.itemLabelTemplateDescription.TextVisible = false;
            // 
            // layoutItemLabelSourcePath
            // 
            this.layoutItemLabelSourcePath.Control = this.labelSourcePath;
            this.layoutItemLabelSourcePath.Location = new System.Drawing.Point(0, 52);
            this.layoutItemLabelSourcePath.Name = "layoutItemLabelSourcePath";
            this.layoutItemLabelSourcePath.Size = new System.Drawing.Size(582, 19);
            this.layoutItemLabelSourcePath.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemLabelSourcePath.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butChooserDestination;
            this.layoutControlItem2.Location = new System.Drawing.Point(487, 160);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(95, 38);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // itemEditTemplateName
            // 
            this.itemEditTemplateName.Control = this.editTemplateName;
            this.itemEditTemplateName.Location = new System.Drawing.Point(0, 24);
            this.itemEditTemplateName.Name = "itemEditTemplateName";
            this.itemEditTemplateName.Size = new System.Drawing.Size(582, 28);
            this.itemEditTemplateName.Text = "Template Name";
            this.itemEditTemplateName.TextSize = new System.Drawing.Size(124, 17);
            // 
            // itemEditTemplateDecription
            // 
            this.itemEditTemplateDecription.Control = this.editTemplateDescription;
            this.itemEditTemplateDecription.Location = new System.Drawing.Point(0, 112);
            this.itemEditTemplateDecription.Name = "itemEditTemplateDecription";
            this.itemEditTemplateDecription.Size = new System.Drawing.Size(582, 48);
            this.itemEditTemplateDecription.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.itemEditTemplateDecription.Text = "Template Description";
            this.itemEditTemplateDecription.TextSize = new System.Drawing.Size(124, 17);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.butCancel);
            this.flowLayoutPanel1.Controls.Add(this.butPreview);
            this.flowLayoutPanel1.Controls.Add(this.butCreateProject);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 604);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(582, 48);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // butCancel
            // 
            this.butCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.butCancel.Appearance.Options.UseFont = true;
            this.butCancel.AutoSize = true;
            this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
            this.butCancel.Location = new System.Drawing.Point(495, 3);
            this.butCancel.MinimumSize = new System.Drawing.Size(64, 32);
            this.butCancel.Name = "butCancel";
            this.butCancel.Padding = new System.Windows.Forms.Padding(2);
            this.butCancel.Size = new System.Drawing.Size(84, 42);
            this.butCancel.TabIndex = 1;
            this.butCancel.Text = "Cancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butPreview
            // 
            this.butPreview.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.butPreview.Appearance.Options.UseFont = true;
            this.butPreview.AutoSize = true;
            this.butPreview.Image = ((System.Drawing.Image)(resources.GetObject("butPreview.Image")));
            this.butPreview.Location = new System.Drawing.Point(400, 3);
            this.butPreview.MinimumSize = new System.Drawing.Size(64, 32);
            this.butPreview.Name = "butPreview";
            this.butPreview.Padding = new System.Windows.Forms.Padding(2);
            this.butPreview.Size = new System.Drawing.Size(89, 42);
            this.butPreview.StyleController = this.layoutControlTop;
            this.butPreview.TabIndex = 0;
            this.butPreview.Text = "Preview";
            this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
            // 
            // butCreateProject
            // 
            this.butCreateProject.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.butCreateProject.Appearance.Options.UseFont = true;
            this.butCreateProject.AutoSize = true;
            this.butCreateProject.Image = ((System.Drawing.Image)(resources.GetObject("butCreateProject.Image")));
            this.butCreateProject.Location = new System.Drawing.Point(177, 3);
            this.butCreateProject.MinimumSize = new System.Drawing.Size(64, 32);
            this.butCreateProject.Name = "butCreateProject";
            this.butCreateProject.Padding = new System.Windows.Forms.Padding(2);
            this.butCreateProject.Size = new System.Drawing.Size(217, 42);
            this.butCreateProject.TabIndex = 2;
            this.butCreateProject.Text = "Save Settings and Create Project";
            this.butCreateProject.Click += new System.EventHandler(this.butCreateProject_Click);
            // 
            // splitContainerTextAndPreview
            // 
            this.splitContainerTextAndPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTextAndPreview.Horizontal = false;
            this.splitContainerTextAndPreview.Location = new System.Drawing.Point(5, 203);
            this.splitContainerTextAndPreview.Name = "splitContainerTextAndPreview";
            // 
            // splitContainerTextAndPreview.Panel1
            // 
            this.splitContainerTextAndPreview.Panel1.Controls.Add(this.templateEditParameters1);
            this.splitContainerTextAndPreview.Panel1.Controls.Add(this.labelTextToChange);
            this.splitContainerTextAndPreview.Panel1.Text = "Panel1";
            // 
            // splitContainerTextAndPreview.Panel2
            // 
            this.splitContainerTextAndPreview.Panel2.Controls.Add(this.templatePreview1);
            this.splitContainerTextAndPreview.Panel2.Controls.Add(this.labelPreview);
            this.splitContainerTextAndPreview.Panel2.MinSize = 150;
            this.splitContainerTextAndPreview.Panel2.Text = "Panel2";
            this.splitContainerTextAndPreview.Size = new System.Drawing.Size(582, 401);
            this.splitContainerTextAndPreview.SplitterPosition = 223;
            this.splitContainerTextAndPreview.TabIndex = 4;
            this.splitContainerTextAndPreview.Text = "splitContainerControl1";
            // 
            // templateEditParameters1
            // 
            this.templateEditParameters1.AllowEditingOfParameterSetup = false;
            this.templateEditParameters1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateEditParameters1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.templateEditParameters1.Location = new System.Drawing.Point(0, 21);
            this.templateEditParameters1.Name = "templateEditParameters1";
            this.templateEditParameters1.Size = new System.Drawing.Size(582, 202);
            this.templateEditParameters1.TabIndex = 2;
            // 
            // labelTextToChange
            // 
            this.labelTextToChange.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelTextToChange.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(58)))), ((int)(((byte)(150)))));
            this.labelTextToChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTextToChange.Location = new System.Drawing.Point(0, 0);
            this.labelTextToChange.Name = "labelTextToChange";
            this.labelTextToChange.Size = new System.Drawing.Size(103, 21);
            this.labelTextToChange.TabIndex = 3;
            this.labelTextToChange.Text = "Text to Change";
            // 
            // templatePreview1
            // 
            this.templatePreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatePreview1.Location = new System.Drawing.Point(0, 21);
            this.templatePreview1.Margin = new System.Windows.Forms.Padding(4);
            this.templatePreview1.Name = "templatePreview1";
            this.templatePreview1.Size = new System.Drawing.Size(582, 152);
            this.templatePreview1.TabIndex = 0;
            // 
            // labelPreview
            // 
            this.labelPreview.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelPreview.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(58)))), ((int)(((byte)(150)))));
            this.labelPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPreview.Location = new System.Drawing.Point(0, 0);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(55, 21);
            this.labelPreview.TabIndex = 0;
            this.labelPreview.Text = "Preview";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // TemplateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerTextAndPreview);
            this.Controls.Add(this.layoutControlTop);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Name = "TemplateEdit";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(592, 657);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTop)).EndInit();
            this.layoutControlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editTemplateDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTemplateName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDestinationFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTopGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelTemplateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDestinationFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelTemplateDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLabelSourcePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemEditTemplateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemEditTemplateDecription)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTextAndPreview)).EndInit();
            this.splitContainerTextAndPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelTemplateName;
        private DevExpress.XtraEditors.LabelControl labelSourcePath;
        private DevExpress.XtraLayout.LayoutControl layoutControlTop;
        private DevExpress.XtraEditors.TextEdit editDestinationFolder;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlTopGroupRoot;
        private DevExpress.XtraLayout.LayoutControlItem itemLabelTemplateName;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLabelSourcePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDestinationFolder;
        private DevExpress.XtraEditors.LabelControl labelTemplateDescription;
        private DevExpress.XtraLayout.LayoutControlItem itemLabelTemplateDescription;
        private TemplateEditParameters templateEditParameters1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton butPreview;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerTextAndPreview;
        private TemplatePreview templatePreview1;
        private DevExpress.XtraEditors.SimpleButton butChooserDestination;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl labelPreview;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl labelTextToChange;
        private DevExpress.XtraEditors.TextEdit editTemplateDescription;
        private DevExpress.XtraEditors.TextEdit editTemplateName;
        private DevExpress.XtraLayout.LayoutControlItem itemEditTemplateName;
        private DevExpress.XtraLayout.LayoutControlItem itemEditTemplateDecription;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butCreateProject;
    }
}
