// Stand-in for DevExpress's DocumentManager and TabbedView, which no registry here serves:
// documents shown as tabs filling the container control, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManager : Component, ISupportInitialize
    {
        private Control containerControl;
        private BaseView view;

        public DocumentManager(IContainer container)
        {
            container.Add(this);
        }

        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();

        public Control ContainerControl
        {
            get { return containerControl; }
            set { containerControl = value; Attach(); }
        }

        public BaseView View
        {
            get { return view; }
            set { view = value; Attach(); }
        }

        private void Attach()
        {
            if (containerControl != null && view != null) view.Attach(containerControl);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal abstract void Attach(Control container);

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseDocument
    {
        internal BaseDocument(Control control, ToolStripButton tab)
        {
            Control = control;
            Tab = tab;
        }

        internal ToolStripButton Tab { get; }

        public Control Control { get; }

        public object Tag { get; set; }

        public string Caption
        {
            get { return Tab.Text; }
            set { Tab.Text = value; }
        }
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; }
    }

    public class DocumentCancelEventArgs : DocumentEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) : base(document) { }

        public bool Cancel { get; set; }
    }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    /// <summary>
    /// One tab per document on a strip above the shown document; each tab has a close button.
    /// </summary>
    public class TabbedView : BaseView
    {
        /// <summary>
        /// The tab strip starts hidden, so no tabs show until ShowTabHeader is set true. DevExpress
        /// shows a tabbed view's tab headers by default.
        /// </summary>
        private readonly ToolStrip tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        private readonly Panel documentHost = new Panel { Dock = DockStyle.Fill };
        private readonly List<BaseDocument> documents = new List<BaseDocument>();
        private BaseDocument activeDocument;

        public TabbedView(IContainer container)
        {
            container.Add(this);
            Documents = documents.AsReadOnly();
            Controller = new TabbedViewController(this);
            DocumentGroupProperties = new DocumentGroupProperties(tabStrip);
        }

        public event DocumentEventHandler DocumentAdded;
        public event DocumentEventHandler DocumentRemoved;
        public event DocumentEventHandler DocumentClosed;
        public event DocumentEventHandler DocumentActivated;
        public event DocumentCancelEventHandler DocumentClosing;

        public ReadOnlyCollection<BaseDocument> Documents { get; }

        public TabbedViewController Controller { get; }

        public DocumentGroupProperties DocumentGroupProperties { get; }

        internal override void Attach(Control container)
        {
            container.Controls.Add(documentHost);
            container.Controls.Add(tabStrip);
        }

        public BaseDocument AddDocument(Control control)
        {
            var tab = new ToolStripButton();
            var document = new BaseDocument(control, tab);
            tab.Click += (s, e) => ActivateDocument(control);
            // Each tab's close button is a separate strip item placed after the tab and found
            // again through the tab's Tag. DevExpress draws the close button inside the tab
            // header.
            var closeTab = new ToolStripButton("\u00d7") { ToolTipText = "Close" };
            closeTab.Click += (s, e) => Controller.Close(document);
            tab.Tag = closeTab;
            tabStrip.Items.Add(tab);
            tabStrip.Items.Add(closeTab);

            control.Visible = false;
            control.Dock = DockStyle.Fill;
            documentHost.Controls.Add(control);
            documents.Add(document);
            DocumentAdded?.Invoke(this, new DocumentEventArgs(document));
            return document;
        }

        public void ActivateDocument(Control control)
        {
            var document = documents.Find(d => d.Control == control);
            if (document == null || document == activeDocument) return;
            activeDocument = document;
            foreach (var d in documents)
            {
                d.Control.Visible = d == document;
                d.Tab.Checked = d == document;
            }
            DocumentActivated?.Invoke(this, new DocumentEventArgs(document));
        }

        internal bool Close(BaseDocument document)
        {
            var closing = new DocumentCancelEventArgs(document);
            DocumentClosing?.Invoke(this, closing);
            if (closing.Cancel) return false;

            var index = documents.IndexOf(document);
            documents.Remove(document);
            tabStrip.Items.Remove((ToolStripItem)document.Tab.Tag);
            tabStrip.Items.Remove(document.Tab);
            documentHost.Controls.Remove(document.Control);
            if (activeDocument == document) activeDocument = null;
            DocumentRemoved?.Invoke(this, new DocumentEventArgs(document));
            DocumentClosed?.Invoke(this, new DocumentEventArgs(document));
            // The tab before the closed one is shown next.
            if (activeDocument == null && documents.Count > 0) ActivateDocument(documents[Math.Max(0, index - 1)].Control);
            document.Control.Dispose();
            return true;
        }
    }

    public class TabbedViewController
    {
        private readonly TabbedView view;

        internal TabbedViewController(TabbedView view)
        {
            this.view = view;
        }

        /// <summary>
        /// False when a DocumentClosing handler keeps the document open.
        /// </summary>
        public bool Close(BaseDocument document) => view.Close(document);
    }

    public class DocumentGroupProperties
    {
        private readonly ToolStrip tabStrip;

        internal DocumentGroupProperties(ToolStrip tabStrip)
        {
            this.tabStrip = tabStrip;
        }

        public bool ShowTabHeader
        {
            get { return tabStrip.Visible; }
            set { tabStrip.Visible = value; }
        }
    }
}
