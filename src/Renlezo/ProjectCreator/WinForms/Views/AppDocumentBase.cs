/*
 * Base user control for documents hosted by the app. It exposes the IAppDocument members through
 * protected virtual hooks that subclasses override. It also sets up a per-document BackgroundQueue
 * and a UI synchronization context when it is constructed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Renlezo.Util;
using System.Threading;

namespace Renlezo.ProjectCreator.WinForms.Views
{
    class AppDocumentBase : UserControl, IAppDocument
    {
        protected readonly BackgroundQueue backgroundQueue;
        protected readonly SynchronizationContext ui;

        private IContainer components;

        public AppDocumentBase() : base()
        {
            // Captured when the control is constructed, so constructing on the UI thread is what
            // lets subclasses post work back to that thread through ui.
            this.ui = SynchronizationContext.Current;
            this.backgroundQueue = new BackgroundQueue($"Background Queue - {this.GetType().Name}", SynchronizationContext.Current);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Runs on every Dispose call, before the designer components and the base control are
            // disposed.
            this.backgroundQueue.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public IApp App { get; set; }

        protected virtual string DocumentCaption => "Document Base";

        /// <summary>
        /// The explicit interface members forward to the protected virtuals below, so subclasses
        /// override those instead of the interface.
        /// </summary>
        string IAppDocument.Caption => DocumentCaption;

        Control IAppDocument.ContainerControl => this;

        void IAppDocument.NotifyDocumentActivated()
        {
            this.OnDocumentActivated();
        }

        DocumentClosingResponses IAppDocument.CheckIfDocumentCanClose()
        {
            return OnDocumentClosing();
        }

        protected virtual void OnDocumentActivated()
        {
        }

        protected virtual DocumentClosingResponses OnDocumentClosing()
        {
            return DocumentClosingResponses.OkayToClose;
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
