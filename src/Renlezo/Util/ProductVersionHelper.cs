using System.Reflection;

namespace Renlezo.Util
{
    /// <summary>
    /// Name and version of this program, read from its own assembly rather than the entry
    /// assembly, so that every host reads the same.
    /// </summary>
    public static class ProductVersionHelper
    {
        private static readonly Assembly ThisAssembly = typeof(ProductVersionHelper).Assembly;

        public static string Name => ThisAssembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        public static string LongVersion => ThisAssembly.GetName().Version.ToString();

        public static string NameWithShortVersion => $"{Name} {ThisAssembly.GetName().Version.ToString(2)}";

#if DEBUG
        public static bool IsDeveloperBuild => true;
#else
        public static bool IsDeveloperBuild => false;
#endif

        public static string Email => "bitfiles@renlezo.com.au";

        public static string Website => "https://renlezo.com.au";
    }
}
