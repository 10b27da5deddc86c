using System;
using System.Diagnostics;

namespace Renlezo.Util
{
    /// <summary>
    /// Opens a folder or an address with the desktop's default program. Mono can only start
    /// programs, not open other things, so off Windows the desktop's xdg-open is asked to.
    /// </summary>
    public static class ShellOpener
    {
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(target);
            else
                Process.Start("xdg-open", $"\"{target}\"");
        }
    }
}
