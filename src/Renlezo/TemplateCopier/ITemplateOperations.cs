namespace Renlezo.TemplateCopier
{
    /// <summary>
    /// What the copier does to the destination: FilesystemOperations does it on disk,
    /// DryRunOperations only records it.
    /// </summary>
    public interface ITemplateOperations
    {
        void CreateFolder(string folder);
        void CopyFile(string sourceFilename, string destFilename);
    }
}
