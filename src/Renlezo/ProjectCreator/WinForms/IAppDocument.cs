using System.Windows.Forms;

namespace Renlezo.ProjectCreator.WinForms
{
    /// <summary>
    /// A document hosted by the app shell as a tab; AppDocumentBase implements it.
    /// </summary>
    internal interface IAppDocument
    {
        IApp App { get; set; }

        string Caption { get; }

        Control ContainerControl { get; }

        void NotifyDocumentActivated();

        DocumentClosingResponses CheckIfDocumentCanClose();
    }
}
