/*
 * Document view that runs a template copy in the background and lists each progress message as a
 * grid row. OnLoad starts the copier on a worker task. Messages reported through CopierProgress
 * are marshalled back to the UI thread, where AddResultRow appends them and scrolls to them. When
 * the work ends the view raises CopyFinished, and after a run without exceptions it also raises
 * CopySuccesful, which here triggers a license check.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Renlezo.ProjectCreator.WinForms.Util;
using Renlezo.ProjectCreator.WinForms.Views;
using Renlezo.TemplateCopier;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using System.Threading;
using System.Threading.Tasks;

namespace Renlezo.ProjectCreator.WinForms.Views
{
  internal partial class TemplateCopierResultsView : AppDocumentBase
  {
    /// <summary>
    /// Must be set before the view loads, because OnLoad hands it to the copier.
    /// </summary>
    public TemplateCopierInputs Inputs;

    /// <summary>
    /// Passed unchanged to FilesystemOperations as its first argument.
    /// </summary>
    private static string SW_DOC_KEY = "YOUR-SOLIDWORKS-DOCUMENT-MANAGER-KEY";

    #region Properties
    protected override string DocumentCaption => "Template Copy Results";
    #endregion

    #region Events
    public event EventHandler CopySuccesful;
    public event EventHandler CopyFinished;
    #endregion
    public TemplateCopierResultsView()
    {
      InitializeComponent();
      // A BindingList lets the grid show each added row without rebinding; the field initializer
      // has already created it by the time this runs.
      gridControl1.DataSource = resultRows;
      gridView1.OptionsView.ShowColumnHeaders = false;

      // Subscribed in the constructor, so this license check is the first CopySuccesful handler
      // and runs before any handlers added by the view's creator.
      CopySuccesful += TemplateCopierResultsView_CopySuccesful;
    }

    private void TemplateCopierResultsView_CopySuccesful(object sender, EventArgs e)
    {
      var checker = new LicenseChecker(SynchronizationContext.Current, App);
      // App may be null here; CheckNow then falls back to the active form.
      checker.CheckNow(App?.OwnerWindow);
    }

        #region Protected Methods
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      CopyFinished += (s, ev) =>
      {
        progressPanel1.Visible = false;
      };

      progressPanel1.Caption = "Processing...";
      progressPanel1.Description = "";

      var progress = new CopierProgress(this);
      // The copy runs on a thread-pool thread, and every UI change from it goes through
      // BeginInvoke.
      Task.Run(() =>
          {
            var success = false;
            try
            {
              var fileOperations = new FilesystemOperations(SW_DOC_KEY, progress);
              var templateCopier = new Renlezo.TemplateCopier.TemplateCopier(Inputs, fileOperations, progress);
              templateCopier.ProcessTemplate();
              success = true;
            }
            catch (Exception ex)
            {
              // The failure is shown as the last result row
              progress.Report($"Error: {ex.Message}");
            }
            finally
            {
              // Callback for when the copy is done
              BeginInvoke(new MethodInvoker(() =>
              {
                // Queued in the finally block, so CopyFinished is raised after both success and
                // failure, and ahead of CopySuccesful, which is queued later.
                CopyFinished?.Invoke(this, EventArgs.Empty);
              }));
            }

            // success stays false whenever creating the copier or ProcessTemplate threw.
            if(success)
            {
              BeginInvoke(new MethodInvoker(() =>
              {
                CopySuccesful?.Invoke(this, EventArgs.Empty);
              }));
            }
          }
      );
    }
    #endregion

    #region Event Handling
    #endregion

    #region Private Methods
    public BindingList<ResultRow> resultRows = new BindingList<ResultRow>();

    private void AddResultRow(ResultRow resultRow)
    {
      progressPanel1.Description = resultRow.Message;

      resultRows.Add(resultRow);
      var dataIndex = resultRows.Count - 1;
      // The list index is converted to a grid row handle before scrolling, since the two need not
      // be equal.
      var rowHandle = gridView1.GetRowHandle(dataIndex);
      gridView1.MakeRowVisible(rowHandle);
    }

    private void butClose_Click(object sender, EventArgs e)
    {
      App.CloseDocument(this);
    }

    private class CopierProgress : IProgress<string>
    {
      private TemplateCopierResultsView inner;

      public CopierProgress(TemplateCopierResultsView view)
      {
        this.inner = view;
      }

      public void Report(string value)
      {
        // The Thread.Sleep below blocks the copier's own thread for 20 ms per message, so, for
        // example, 500 messages add at least 10 s to the copy.
        var resultRow = new ResultRow() { Message = value };

        // Prevent events from going through too fast
        Thread.Sleep(20);

        // Rows are added on the UI thread, because the grid's bound list is changed only there.
        inner.BeginInvoke(new MethodInvoker(() =>
        {
          inner.AddResultRow(resultRow);
        }));
      }
    }
    #endregion
  }

  internal class ResultRow
  {
    public string Message { get; set; }
  }
}
