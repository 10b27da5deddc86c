// Stand-in for the Windows API Code Pack's TaskDialog, which no registry here serves: only the
// types and members that Project Creator calls, shown as a modal WinForms dialog.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>
    /// Only two results exist in this stub; the Code Pack's enum also has values such as Ok, No and
    /// Close.
    /// </summary>
    public enum TaskDialogResult
    {
        Yes,
        Cancel
    }

    /// <summary>
    /// Only None exists here; the Code Pack also offers Warning, Error, Information and Shield.
    /// </summary>
    public enum TaskDialogStandardIcon
    {
        None = 0
    }

    public class TaskDialogButton
    {
        public TaskDialogButton(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }
        public string Text { get; }

        /// <summary>
        /// The dialog showing this button, set when it is shown.
        /// </summary>
        public object HostingDialog { get; internal set; }

        public event EventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class TaskDialog
    {
        private Form form;
        private TaskDialogResult result;
        private bool closing;

        public string Caption { get; set; }
        public string InstructionText { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Show never reads this in the stub, so no icon is drawn, unlike the Code Pack, which
        /// shows the standard icon chosen.
        /// </summary>
        public TaskDialogStandardIcon Icon { get; set; }
        public bool Cancelable { get; set; }
        public IntPtr OwnerWindowHandle { get; set; }
        public Collection<TaskDialogButton> Controls { get; } = new Collection<TaskDialogButton>();

        /// <summary>
        /// Shows the dialog modally over the owner window, if any, until Close is called; with
        /// Cancelable on, Esc and the close box end it with Cancel.
        /// </summary>
        public TaskDialogResult Show()
        {
            result = TaskDialogResult.Cancel;
            closing = false;
            using (form = new Form
            {
                Text = Caption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                KeyPreview = true,
                Padding = new Padding(12)
            })
            {
                var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
                layout.Controls.Add(new Label { Text = InstructionText, AutoSize = true, MaximumSize = new Size(480, 0), Font = new Font(form.Font.FontFamily, 12F), ForeColor = Color.FromArgb(0, 51, 153) });
                layout.Controls.Add(new Label { Text = Text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(3, 12, 3, 12) });
                var buttons = new FlowLayoutPanel { AutoSize = true };
                foreach (var taskButton in Controls)
                {
                    taskButton.HostingDialog = this;
                    var button = new Button { Text = taskButton.Text, AutoSize = true };
                    button.Click += (s, e) => taskButton.RaiseClick();
                    buttons.Controls.Add(button);
                }
                layout.Controls.Add(buttons);
                form.Controls.Add(layout);
                form.KeyDown += (s, e) => { if (Cancelable && e.KeyCode == Keys.Escape) Close(TaskDialogResult.Cancel); };
                form.FormClosing += (s, e) => e.Cancel = !closing && !Cancelable;
                form.ShowDialog(OwnerWindowHandle == IntPtr.Zero ? null : Control.FromHandle(OwnerWindowHandle));
            }
            return result;
        }

        public void Close(TaskDialogResult closingResult)
        {
            result = closingResult;
            closing = true;
            form?.Close();
        }
    }
}
