using System;
using System.Windows.Forms;

namespace Renlezo.ProjectCreator.WinForms
{
    /// <summary>
    /// The app shell as the documents see it; MainApplication implements it.
    /// </summary>
    internal interface IApp
    {
        IWin32Window OwnerWindow { get; }

        void AddOrShowDocument<T>(Func<T> factory) where T : class, IAppDocument;

        void AddDocument(IAppDocument appDoc);

        void CloseDocument(IAppDocument appDoc);

        void Exit();

        AppSettings LoadSettings();

        void ChangeSettings(Action<AppSettings> applyChange);
    }
}
