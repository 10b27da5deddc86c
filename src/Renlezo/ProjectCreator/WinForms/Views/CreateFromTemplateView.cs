/*
 * Document view that lets the user fill in a template's parameters and start creating a project
 * from it. Most properties pass straight through to the embedded template editor. When the user
 * asks to create the project, the view checks the destination folder, saves the template
 * definition beside its sources, records the template in settings and opens a results view that
 * does the copying. That view's events then close this document and open the destination folder.
 * Cancel simply closes the document.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NDepend.Path;
using Microsoft.WindowsAPICodePack.Dialogs;
using Renlezo.ProjectCreator.WinForms.Util;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraWaitForm;
using Renlezo.TemplateCopier;
using Path = System.IO.Path;
using Directory = System.IO.Directory;

namespace Renlezo.ProjectCreator.WinForms.Views
{
  internal partial class CreateFromTemplateView : AppDocumentBase
  {
    #region Private Fields
    #endregion

    #region Public Fields
    #endregion

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TemplateDefinition TemplateDefinition
    {
      get { return templateEdit1.TemplateDefinition; }
      set { templateEdit1.TemplateDefinition = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string TemplateSourceFolder
    {
      get { return templateEdit1.TemplateSourceFolder; }
      set { templateEdit1.TemplateSourceFolder = value; }
    }

    protected override string DocumentCaption
    {
      // Relies on TemplateDefinition being set; the constructor supplies an Empty definition, so
      // the caption works before a real one is assigned.
      get { return $"Create project from {TemplateDefinition.Name}"; }
    }

    public bool AllowEditingOfParameterSetup
    {
      get { return templateEdit1.AllowEditingOfParameterSetup; }
      set { templateEdit1.AllowEditingOfParameterSetup = value; }
    }

    #endregion

    #region Public Methods
    public CreateFromTemplateView()
    {
      InitializeComponent();
      // Parameter setup editing is off by default; callers can turn it on through the property.
      AllowEditingOfParameterSetup = false;
      TemplateDefinition = new TemplateDefinition() { Name = "Empty", Description = "Empty" };
    }

    #endregion

    #region Protected Methods
    protected override void OnLoad(EventArgs e)
    {
      // The editor gets the application before base.OnLoad raises Load, so anything reacting to
      // Load already sees it.
      templateEdit1.App = App;
      base.OnLoad(e);
    }

    #endregion

    #region Events
    #endregion

    #region Event Handling
    #endregion

    #region Private Methods
    private void templateEdit1_CancelClicked(object sender, EventArgs e)
    {
      App.CloseDocument(this);
    }

    private void templateEdit1_CreateProjectClicked(object sender, EventArgs ev)
    {
      var inputs = templateEdit1.GetTemplateCopierInputs();
      // A null result stops the action without showing anything further here.
      if (inputs == null) return;

      // Stops if the folder has content and the user declines to overwrite it.
      if (CheckIfEmpty(inputs.DestinationFolder) == EmptyCheckResult.Cancel) return;

      var definition = templateEdit1.TemplateDefinition;

      var templateSourceFolder = TemplateSourceFolder.ToAbsoluteDirectoryPath();
      var templateDefinitionFile = templateSourceFolder.GetChildFileWithName("project.template");
      // The definition is written as project.template inside the template source folder, and that
      // file's path is what settings record.
      TemplateDefinitionIO.SaveToFile(templateDefinitionFile, TemplateDefinition);

      App.ChangeSettings(settings =>
      {
        settings.AddTemplate(new TemplateReference()
        {
          Name = definition.Name,
          Description = definition.Description,
          Filename = templateDefinitionFile.ToString()
        });
      }
      );

      var r = new TemplateCopierResultsView();
      r.Inputs = inputs;

      // The results view starts copying from its own OnLoad and raises both events through
      // BeginInvoke, so these handlers are attached within this same UI call, before any posted
      // event can run.
      App.AddDocument(r);
      // Closes this document only after a copy that threw no exception; a failed copy leaves it
      // open.
      r.CopySuccesful += (s, e) =>
      {
        // Copying done, close this document
        App.CloseDocument(this);
      };
      // Opens the destination folder after every attempt, whether it succeeded or not.
      r.CopyFinished += (s, e) =>
      {
        Renlezo.Util.ShellOpener.Open(inputs.DestinationFolder.ToString());
      };
    }

    public enum EmptyCheckResult
    {
      ContinueCopying,
      Cancel
    }

    /// <summary>
    /// Returns ContinueCopying for a missing or empty folder. A folder that cannot be listed is
    /// treated as non-empty, so the user is asked.
    /// </summary>
    private EmptyCheckResult CheckIfEmpty(IAbsoluteDirectoryPath destinationFolder)
    {
      bool isEmpty;
      try
      {
        if (!Directory.Exists(destinationFolder.ToString()))
        {
          return EmptyCheckResult.ContinueCopying; // Folder does not exist so that's okay
        }
        var files = Directory.GetFiles(destinationFolder.ToString());
        var directories = Directory.GetDirectories(destinationFolder.ToString());

        isEmpty = files.Length == 0 && directories.Length == 0;
      }
      catch (Exception)
      {
        isEmpty = false;
      }

      if (!isEmpty)
      {
        var message = $"There are already files or folders in {destinationFolder}. If you keep going, some files may be overwritten.";
        var result = DialogBoxExtended.AskQuestion(Form.ActiveForm, "Creating Project", "Overwrite files?", message,
          "Overwrite existing files", "Cancel");
        // Only a Yes result continues; any other result cancels.
        if (result == TaskDialogResult.Yes) return EmptyCheckResult.ContinueCopying;

        return EmptyCheckResult.Cancel;
      }

      return EmptyCheckResult.ContinueCopying;
    }
    #endregion

    private void templateEdit1_Load(object sender, EventArgs e)
    {
    }
  }
}
