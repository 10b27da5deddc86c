using System;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace Renlezo.ProjectCreator.WinForms
{
    class DialogBoxExtended
    {

        public static TaskDialogResult AskQuestion(IWin32Window owner, string caption, string instruction, string message, string yesText, string noText)
        {
            var td = new TaskDialog {
                Caption = caption,
                InstructionText = instruction,
                Text = message,
                // WORKAROUND: There's a bug in the Dialog.cs logic such that it doesn't know we've added our own custom "yes" and "no" buttons, so it just
                // blindly displays the SHTDN_ICON_SHIELD, which isn't what we want.  We want the standard question dialog to be shown which contains just the
                // question mark.
                Icon = (TaskDialogStandardIcon)0xffff,
                Cancelable = true
            };
            var yesButton = new TaskDialogButton("yes", yesText);
            // "No" returns Cancel, the same result as Escape or the close box, because the dialog
            // is Cancelable; callers cannot tell these apart.
            var noButton = new TaskDialogButton("cancel", noText);
            // Each button closes its own hosting dialog with a fixed result.
            yesButton.Click += (s, e) => ((s as TaskDialogButton)?.HostingDialog as TaskDialog)?.Close(TaskDialogResult.Yes);
            noButton.Click += (s, e) => ((s as TaskDialogButton)?.HostingDialog as TaskDialog)?.Close(TaskDialogResult.Cancel);
            td.Controls.Add(yesButton);
            td.Controls.Add(noButton);
            // A null owner gives an unowned dialog.
            td.OwnerWindowHandle = owner != null ? owner.Handle : IntPtr.Zero;
            return td.Show();
        }

    }
}
