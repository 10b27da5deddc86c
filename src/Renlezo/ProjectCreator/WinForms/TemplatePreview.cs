/*
 * Shows which template files would be copied and under what new names. It does this by running the
 * template copier against dry-run operations and binding the recorded source and destination pairs
 * to a read-only grid.
 */
using System.Linq;
using System.Windows.Forms;


namespace Renlezo.ProjectCreator.WinForms {
    public partial class TemplatePreview : UserControl {
        public TemplatePreview() {
            InitializeComponent();
        }

        internal void RefreshPreview(TemplateCopier.TemplateCopierInputs inputs) {
            var dryRunOps = new TemplateCopier.DryRunOperations(inputs.TemplateFolder, inputs.DestinationFolder);
            var copier = new TemplateCopier.TemplateCopier(inputs, dryRunOps, new TemplateCopier.NullProgress());
            copier.ProcessTemplate();
            var results = dryRunOps.Results.Select(r => new TemplatePreviewRow() { OldFilename = r.SourceFilename, NewFilename = r.DestFilename });
            // ToList runs the projection once, so the binding source gets a list rather than a
            // lazy query.
            templatePreviewRowBindingSource.DataSource = results.ToList();
        }
    }

    public class TemplatePreviewRow{
        public string OldFilename { get; set; }
        public string NewFilename { get; set; }
    }

}
