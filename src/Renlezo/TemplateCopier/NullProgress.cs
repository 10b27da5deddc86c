using System;

namespace Renlezo.TemplateCopier
{
    /// <summary>
    /// Drops every report.
    /// </summary>
    public class NullProgress : IProgress<string>
    {
        public void Report(string value)
        {
        }
    }
}
