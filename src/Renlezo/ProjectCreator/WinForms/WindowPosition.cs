/*
 * Plain record of a window's bounds and state, stored per key in the settings.
 */
using System.Windows.Forms;

namespace Renlezo.ProjectCreator.WinForms
{
    public class WindowPosition
    {
        public int Top { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string State { get; set; }
    }
}
