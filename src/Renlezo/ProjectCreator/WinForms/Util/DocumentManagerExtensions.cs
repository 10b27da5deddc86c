/*
 * Extension methods on a tabbed view that keep one tab per application document. AddDocument wraps
 * a document's container control in a tab, stores the document in the tab's Tag, and wires
 * activation and closing events through a weak reference. AddOrShowDocument and CloseDocument
 * later find tabs again by that Tag. GetDocumentIfMatching narrows the view-wide events down to
 * the tab whose control belongs to the given document.
 */
using System;
using System.Windows.Forms;
using Renlezo.ProjectCreator.WinForms.Views;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace Renlezo.ProjectCreator.WinForms.Util
{
  internal static class DocumentManagerExtensions
  {
    /// <summary>
    /// Both handlers are attached to the whole view, so they fire for every tab. The weak reference
    /// lets the document be collected even though the view still holds these handlers; once it is
    /// gone they do nothing.
    /// </summary>
    public static void AddWeakEventHandlersForDocument(this TabbedView tabbedView, WeakReference<IAppDocument> weakDoc)
    {

      tabbedView.DocumentActivated += new DocumentEventHandler(
        (s, e) =>
        {
          var doc = GetDocumentIfMatching(weakDoc, e.Document);

          doc?.NotifyDocumentActivated();
        }
      );

      tabbedView.DocumentClosing += new DocumentCancelEventHandler(
        (s, e) =>
        {
          var doc = GetDocumentIfMatching(weakDoc, e.Document);

          // Only an explicit DontClose cancels; a null doc or any other response lets the tab
          // close.
          if (doc?.CheckIfDocumentCanClose() == DocumentClosingResponses.DontClose)
            e.Cancel = true;
        }
      );
    }

    /// <summary>
    /// Tabs are matched by the type of their Tag, so at most one document of type T is created this
    /// way; the factory runs only when no tab already holds a T.
    /// </summary>
    public static void AddOrShowDocument<T>(this TabbedView tabbedView, Func<T> factory, IApp application) where T : class, IAppDocument
    {
      BaseDocument document = null;

      foreach (BaseDocument d in tabbedView.Documents)
      {
        var view = d.Tag as T;
        if (view != null)
        {
          document = d;
          break;
        }
      }

      if (document != null)
      {
        // Document already exists, so we just activate it
        tabbedView.ActivateDocument(document.Control);
      }
      else
      {
        // Document does not exist, so we create a new one
        var appDoc = factory();
        tabbedView.AddDocument(appDoc, application);
      }
    }

    public static void AddDocument(this TabbedView tabbedView, IAppDocument appDoc, IApp application)
    {
      Control control = appDoc.ContainerControl;
      // App is set before the tab is created, so the document already has it when the view shows
      // or activates it.
      appDoc.App = application;

      BaseDocument document = tabbedView.AddDocument(control);
      document.Caption = appDoc.Caption;
      // Tag is what AddOrShowDocument and CloseDocument search, so it must hold the document
      // itself.
      document.Tag = appDoc;

      var weakDoc = new WeakReference<IAppDocument>(appDoc);
      tabbedView.AddWeakEventHandlersForDocument(weakDoc);

      tabbedView.ActivateDocument(control);
    }

    public static void CloseDocument(this TabbedView tabbedView, IAppDocument appDoc)
    {
      BaseDocument documentToClose = null;

      foreach (BaseDocument d in tabbedView.Documents)
      {
        // The loop does not stop at the first match, so if several tabs held the same document the
        // last one would be closed; nothing happens when none match.
        if (ReferenceEquals(d.Tag, appDoc))
        {
          documentToClose = d;
        }
      }

      if(documentToClose != null)
      {
        tabbedView.Controller.Close(documentToClose);
      }
    }

    private static IAppDocument GetDocumentIfMatching(WeakReference<IAppDocument> weakDoc, BaseDocument eventDoc)
    {
      IAppDocument doc;

      // Returns null once the document has been collected, or when the event belongs to another
      // tab's control.
      if (weakDoc.TryGetTarget(out doc) && ReferenceEquals(eventDoc.Control, doc.ContainerControl))
      {
        return doc;
      }

      return null;
    }
  }
}
