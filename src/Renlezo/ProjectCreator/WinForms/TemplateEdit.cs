/*
 * A user control that gathers a template's search and replace text plus a destination folder, then
 * raises events for its host to act on. Setting TemplateDefinition hands the definition to the
 * embedded parameter editor, and OnLoad copies its name and description into the labels and edit
 * boxes. UpdateUIState runs on load, on every destination text change and when the setup flag
 * changes; it swaps label rows for edit rows and enables Create only while the destination box is
 * non-empty. Preview builds copier inputs aimed at the temp folder. In setup mode, Create writes
 * the edits back into the definition before raising CreateProjectClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renlezo.TemplateCopier;
using Microsoft.WindowsAPICodePack.Dialogs;
using NDepend.Path;

namespace Renlezo.ProjectCreator.WinForms
{
    // handles user input to create a project.
    //
    // has two modes.  Create Project Mode and 
    // Save Project Mode.
    // Create Project has the user select values
    // for the parameters, and where to put the result
    // Save Project has the user select the name of the project
    // and the text for each parameter
    internal partial class TemplateEdit : UserControl
    {
        // this can be null for now.
        TemplateDefinition templateDefinition;

        /// <summary>
        /// Raised by the Cancel button with nothing else done; the host decides what cancelling
        /// means.
        /// </summary>
        public event EventHandler CancelClicked;
        /// <summary>
        /// Raised after the click handler has, in setup mode, written the edited values into the
        /// definition, so a handler reading TemplateDefinition sees them.
        /// </summary>
        public event EventHandler CreateProjectClicked;

        public TemplateEdit()
        {
            InitializeComponent();
            // A destination typed or chosen enables Create at once.
            editDestinationFolder.TextChanged += (s, e) => UpdateUIState();
        }

        /// <summary>
        /// Hidden so the designer does not serialize this runtime-only value into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TemplateDefinition TemplateDefinition
        {
            get { return templateDefinition; }
            set
            {
                templateDefinition = value;
                // The parameter editor gets the same value so its rows come from this definition.
                templateEditParameters1.TemplateDefinition = value;
            }
        }

        /// <summary>
        /// Rows as the editor holds them, including rows whose search text is empty; the consumers
        /// below filter those out.
        /// </summary>
        public IEnumerable<TemplateOptionAndValue> Parameters => templateEditParameters1.Parameters;
        public IAbsoluteDirectoryPath DestinationFolder
        {
            get
            {
                IAbsoluteDirectoryPath destination;
                // The success flag is ignored, so for text that does not parse the result is
                // whatever the helper leaves in the out value.
                PathHelpers.TryGetAbsoluteDirectoryPath(editDestinationFolder.Text, out destination);
                return destination;
            }
        }

        /// <summary>
        /// Optional: every use goes through ?., so with no App the dialog gets no remembered folder
        /// and nothing is saved.
        /// </summary>
        public IApp App { get; set; }

        /// <summary>
        /// If this is the first time we're running, set this to true.
        /// 
        /// This will cause the user to enter parameter levels.
        /// </summary>
        public bool AllowEditingOfParameterSetup
        {
            get { return templateEditParameters1.AllowEditingOfParameterSetup; }
            set
            {
                templateEditParameters1.AllowEditingOfParameterSetup = value;
                // Rerun so the name and description rows switch between label and edit form at
                // once.
                UpdateUIState();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TemplateSourceFolder { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs first so the Create button and error icon already reflect an empty destination.
            UpdateUIState();

            // With a null definition the labels keep their designer placeholder text.
            if (this.TemplateDefinition != null)
            {
                labelTemplateName.Text = this.TemplateDefinition.Name;
                labelSourcePath.Text = this.TemplateSourceFolder;
                labelTemplateDescription.Text = this.TemplateDefinition.Description;
                editTemplateName.Text = templateDefinition.Name;
                editTemplateDescription.Text = templateDefinition.Description;
            }

            // hide output for now...
            splitContainerTextAndPreview.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;

        }

        void UpdateUIState()
        {
            // Besides returning the result, this sets or clears the error icon, so every UI
            // refresh also refreshes it.
            var isValid = ValidateSettings();

            // Each pair shows exactly one row: with setup editing on, the edit rows are Always and
            // the label rows Never, and the reverse when it is off.
            itemLabelTemplateName.Visibility = ToVisibility(!AllowEditingOfParameterSetup);
            itemEditTemplateName.Visibility = ToVisibility(AllowEditingOfParameterSetup);
            itemLabelTemplateDescription.Visibility = ToVisibility(!AllowEditingOfParameterSetup);
            itemEditTemplateDecription.Visibility = ToVisibility(AllowEditingOfParameterSetup);

            butCreateProject.Enabled = isValid;
        }

        static DevExpress.XtraLayout.Utils.LayoutVisibility ToVisibility(bool visible)
        {
            return visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }


        private void butChooserDestination_Click(object sender, EventArgs e)
        {
            ChooseDestinationFolder();
        }

        private void editDestinationFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ChooseDestinationFolder();
        }

        private void ChooseDestinationFolder()
        {
            var initialFolder = editDestinationFolder.Text;
            // Start folder falls back from the box text to the saved most-recent folder, then to
            // null so the dialog picks its own start; whitespace-only counts as empty.
            if (string.IsNullOrWhiteSpace(initialFolder))
                initialFolder = App?.LoadSettings().MostRecentDestinationFolder;
            if (string.IsNullOrWhiteSpace(initialFolder))
                initialFolder = null;

            var dlg = new CommonOpenFileDialog()
            {
                Title = "Select Destination Folder",
                IsFolderPicker = true,
                InitialDirectory = initialFolder,
                Multiselect = false,
            };
            if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // Setting Text fires TextChanged, which reruns UpdateUIState and can enable
                // Create.
                editDestinationFolder.Text = dlg.FileName;

                // Saved so the fallback above offers this folder the next time the box is empty.
                App?.ChangeSettings(settings =>
                {
                    settings.MostRecentDestinationFolder = dlg.FileName;
                });
            }
        }

        private void butPreview_Click(object sender, EventArgs e)
        {
            // The result is ignored; this only refreshes the error icon, and the preview goes
            // ahead because the destination is replaced next anyway.
            ValidateSettings();

            // If building inputs or refreshing throws, the panel visibility step is skipped and
            // the preview panel stays as it was.
            try
            {
                var inputs = GetTemplateCopierInputs();
                // Preview inputs target the temp folder rather than the chosen destination.
                inputs.DestinationFolder = Path.GetTempPath().ToAbsoluteDirectoryPath();
                templatePreview1.RefreshPreview(inputs);
                splitContainerTextAndPreview.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            }
            catch (Exception)
            {
            }

            UpdateUIState();
        }

        /// <summary>
        /// Rows with null or empty search text are dropped and a null replacement becomes an empty
        /// string, so a row ("Foo", null) yields the pair Foo to "".
        /// </summary>
        public TemplateCopierInputs GetTemplateCopierInputs() =>
            new TemplateCopierInputs
            {
                TemplateFolder = this.TemplateSourceFolder.ToAbsoluteDirectoryPath(),
                DestinationFolder = this.DestinationFolder,
                SearchPairs = this.templateEditParameters1.Parameters
                    .Where(row => !string.IsNullOrEmpty(row.TextToSearchFor))
                    .Select(
                    row => new SearchReplacePair(row.TextToSearchFor, row.TextToReplaceWith ?? string.Empty)
                ).ToArray()
            };


        private bool ValidateSettings()
        {
            var isValid = true;

            // Only emptiness is checked; a path that does not parse still passes here.
            if (string.IsNullOrEmpty(editDestinationFolder.Text))
            {
                dxErrorProvider1.SetError(editDestinationFolder, "Please choose a folder to create your project");
                isValid = false;
            }
            else
            {
                // Null clears an error shown by an earlier call.
                dxErrorProvider1.SetError(editDestinationFolder, null);
            }

            return isValid;
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            CancelClicked?.Invoke(this, EventArgs.Empty);
        }

        private void butCreateProject_Click(object sender, EventArgs e)
        {
            // Outside setup mode the definition is left untouched and only the event is raised.
            if(AllowEditingOfParameterSetup)
            {
                templateDefinition.Name = editTemplateName.Text;
                templateDefinition.Description = editTemplateDescription.Text;

                // Cleared and rebuilt from rows with non-empty search text; each stored option
                // keeps only the name and search text, not the replacement text.
                templateDefinition.Parameters.Clear();
                foreach(var thisParam in templateEditParameters1.Parameters)
                {
                    if(!string.IsNullOrEmpty(thisParam.TextToSearchFor))
                    {
                        templateDefinition.Parameters.Add(new TemplateOption
                        {
                            Name = thisParam.ParameterName,
                            TextToSearchFor = thisParam.TextToSearchFor
                        });
                    }
                }
            }
            CreateProjectClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
