namespace Renlezo.ProjectCreator.WinForms.Views
{
  partial class CreateFromTemplateView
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
      this.templateEdit1 = new TemplateEdit();
      this.SuspendLayout();
      // 
      // templateEdit1
      // 
      this.templateEdit1.AllowEditingOfParameterSetup = false;
      this.templateEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.templateEdit1.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.templateEdit1.Location = new System.Drawing.Point(0, 0);
      this.templateEdit1.Margin = new System.Windows.Forms.Padding(2);
      this.templateEdit1.Name = "templateEdit1";
      this.templateEdit1.Padding = new System.Windows.Forms.Padding(4);
      this.templateEdit1.Size = new System.Drawing.Size(446, 414);
      this.templateEdit1.TabIndex = 0;
      this.templateEdit1.CancelClicked += new System.EventHandler(this.templateEdit1_CancelClicked);
      this.templateEdit1.CreateProjectClicked += new System.EventHandler(this.templateEdit1_CreateProjectClicked);
      this.templateEdit1.Load += new System.EventHandler(this.templateEdit1_Load);
      // 
      // CreateFromTemplateView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.templateEdit1);
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "CreateFromTemplateView";
      this.Size = new System.Drawing.Size(446, 414);
      this.ResumeLayout(false);
    }

    #endregion

    private TemplateEdit templateEdit1;
  }
}
