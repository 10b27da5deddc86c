/*
 * Gives TemplateCopier an ITemplateOperations that touches no disk. Folder creation is dropped,
 * and each file copy becomes a DryRunResult, so Results lists what a real run would copy.
 */
using System.Collections.Generic;
using NDepend.Path;

namespace Renlezo.TemplateCopier
{
    /// <summary>
    /// Writes nothing: records each file copy, with names relative to the template and
    /// destination folders, in the order copied.
    /// </summary>
    public class DryRunOperations : ITemplateOperations
    {
        private readonly IAbsoluteDirectoryPath templateFolder;
        private readonly IAbsoluteDirectoryPath destinationFolder;

        public DryRunOperations(IAbsoluteDirectoryPath templateFolder, IAbsoluteDirectoryPath destinationFolder)
        {
            this.templateFolder = templateFolder;
            this.destinationFolder = destinationFolder;
        }

        public List<DryRunResult> Results { get; } = new List<DryRunResult>();

        /// <summary>
        /// Folders are not recorded, so only files appear in Results, and a template holding only
        /// empty folders leaves Results empty.
        /// </summary>
        public void CreateFolder(string folder)
        {
        }

        public void CopyFile(string sourceFilename, string destFilename)
        {
            // Each path loses the length of its root folder. For example, C:\T\a.txt under C:\T
            // gives a.txt. The destination name already has the search replacements applied.
            Results.Add(new DryRunResult
            {
                SourceFilename = TemplateCopier.RelativePath(templateFolder.ToString(), sourceFilename),
                DestFilename = TemplateCopier.RelativePath(destinationFolder.ToString(), destFilename)
            });
        }
    }

    public class DryRunResult
    {
        public string SourceFilename { get; set; }
        public string DestFilename { get; set; }
    }
}
