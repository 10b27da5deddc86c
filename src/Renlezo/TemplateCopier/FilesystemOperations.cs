using System;
using System.IO;

namespace Renlezo.TemplateCopier
{
    /// <summary>
    /// Creates the folders and copies the files on disk, reporting each step done.
    /// </summary>
    public class FilesystemOperations : ITemplateOperations
    {
        private readonly IProgress<string> progress;

        /// <summary>
        /// The key is taken as the results view hands it in; nothing here uses it.
        /// </summary>
        public FilesystemOperations(string documentManagerKey, IProgress<string> progress)
        {
            this.progress = progress;
        }

        public void CreateFolder(string folder)
        {
            Directory.CreateDirectory(folder);
            progress.Report($"Created folder {folder}");
        }

        public void CopyFile(string sourceFilename, string destFilename)
        {
            // The user agreed to overwrite before the copy started.
            File.Copy(sourceFilename, destFilename, true);
            progress.Report($"Copied {sourceFilename} to {destFilename}");
        }
    }
}
