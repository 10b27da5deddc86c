namespace Renlezo.Util
{
    /// <summary>
    /// The version service's answer: the latest version, its notes and where to download it.
    /// </summary>
    public class VersionDescription
    {
        public string VersionNumber { get; set; }
        public string ReleaseNotes { get; set; }
        public string Url { get; set; }
    }
}
