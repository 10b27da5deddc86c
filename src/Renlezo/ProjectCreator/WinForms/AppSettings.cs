/*
 * Holds the user settings that are stored as JSON. This includes a list of template references
 * kept in the order they were last added, with one entry per file.
 */
#region

using System.Collections.Generic;
using System.Linq;
using NDepend.Path;

#endregion

namespace Renlezo.ProjectCreator.WinForms
{
    public class AppSettings
    {
        public string InstallId { get; set; }

        public string MostRecentDestinationFolder { get; set; }

        public string MostRecentTemplateFolder { get; set; }

        public Dictionary<string, WindowPosition> WindowPositions { get; set; } = new Dictionary<string, WindowPosition>();

        public List<TemplateReference> Templates = new List<TemplateReference>();

        /// <summary>
        ///     Add the new template to the end of the list, removing it first from its existing location.
        /// </summary>
        internal void AddTemplate(TemplateReference newTemplate)
        {
            // Matching compares converted absolute paths rather than the raw strings. Only the
            // first match is removed. For example, adding B to [A, B, C] gives [A, C, B].
            var newTemplateFilename = newTemplate.Filename.ToAbsoluteFilePath();
            var existing =
                Templates.Select(t => new { t, tFile = t.Filename.ToAbsoluteFilePath() })
                        .Where(e => newTemplateFilename.Equals(e.tFile))
                        .Select(e => e.t)
                        .FirstOrDefault();
            if (existing != null)
                Templates.Remove(existing);
            Templates.Add(newTemplate);
        }
    }

    public class TemplateReference
    {
        public string Name { get; set; }
        public string Description { get; set; }

        public string Filename { get; set; }
    }
}
