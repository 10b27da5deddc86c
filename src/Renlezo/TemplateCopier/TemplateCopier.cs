/*
 * Walks the template folder tree on disk and sends each folder creation and file copy to an
 * ITemplateOperations, which decides whether anything is written. A destination path is the
 * template-relative path with every search pair applied, joined to the destination folder.
 * Progress is reported once before and once after.
 */
using System;
using System.IO;

namespace Renlezo.TemplateCopier
{
    /// <summary>
    /// Copies every subfolder and file of the template folder to the destination folder, with
    /// each search text in their names relative to the template folder replaced. Contents are
    /// copied as they are.
    /// </summary>
    public class TemplateCopier
    {
        private readonly TemplateCopierInputs inputs;
        private readonly ITemplateOperations operations;
        private readonly IProgress<string> progress;

        public TemplateCopier(TemplateCopierInputs inputs, ITemplateOperations operations, IProgress<string> progress)
        {
            this.inputs = inputs;
            this.operations = operations;
            this.progress = progress;
        }

        public void ProcessTemplate()
        {
            var templateFolder = inputs.TemplateFolder.ToString();
            var destinationFolder = inputs.DestinationFolder.ToString();
            progress.Report($"Copying {templateFolder} to {destinationFolder}");

            operations.CreateFolder(destinationFolder);
            // All folders, nested ones included, are created before any file is copied, so each
            // file's destination folder is already requested.
            foreach (var folder in Directory.GetDirectories(templateFolder, "*", SearchOption.AllDirectories))
                operations.CreateFolder(DestinationPath(folder));
            foreach (var file in Directory.GetFiles(templateFolder, "*", SearchOption.AllDirectories))
                operations.CopyFile(file, DestinationPath(file));

            progress.Report($"Finished copying to {destinationFolder}");
        }

        private string DestinationPath(string templatePath)
        {
            var newName = RelativePath(inputs.TemplateFolder.ToString(), templatePath);
            // Pairs apply in array order, so a later pair sees the output of earlier ones. With
            // Foo→Bar then Bar→Baz, Foo.cs becomes Baz.cs. Replace is case-sensitive.
            foreach (var pair in inputs.SearchPairs)
                newName = newName.Replace(pair.TextToSearchFor, pair.TextToReplaceWith);
            return Path.Combine(inputs.DestinationFolder.ToString(), newName);
        }

        /// <summary>
        /// Expects path to begin with folder. It drops that prefix and any leading separators, so
        /// folder C:\T and path C:\T\src\a.cs give src\a.cs.
        /// </summary>
        internal static string RelativePath(string folder, string path) =>
            path.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    }
}
