/*
 * What TemplateCopier reads: the tree to copy, where it goes, and the name substitutions to apply.
 */
using NDepend.Path;

namespace Renlezo.TemplateCopier
{
    public class TemplateCopierInputs
    {
        public IAbsoluteDirectoryPath TemplateFolder { get; set; }
        public IAbsoluteDirectoryPath DestinationFolder { get; set; }
        public SearchReplacePair[] SearchPairs { get; set; }
    }
}
