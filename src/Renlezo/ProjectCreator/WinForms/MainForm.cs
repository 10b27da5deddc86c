/*
 * Hosts the tabbed document area and restores and tracks the window position through the settings.
 * It shows a main menu document on load and whenever the last document closes. Tab headers appear
 * only while more than one document is open.
 */
#region

using System;
using System.Windows.Forms;
using Renlezo.ProjectCreator.WinForms.NewProject.Properties;
using Renlezo.ProjectCreator.WinForms.Util;
using Renlezo.ProjectCreator.WinForms.Views;
using Renlezo.Util;

#endregion

namespace Renlezo.ProjectCreator.WinForms
{
    public partial class MainForm : Form
    {
        private MainApplication app;
        private FormPositionWatcher positionWatcher;

        public MainForm()
        {
            InitializeComponent();
            Icon = Resources.Project_design;
            app = new MainApplication(tabbedView1, this);
        }

        protected override void OnLoad(EventArgs e)
        {
            var settings = app.LoadSettings();

            base.OnLoad(e);
            // The saved position is applied first, and then the watcher starts; both use the same
            // "MainForm" key.
            FormPositionWatcher.RestoreWindowPosition("MainForm", this, settings.WindowPositions);
            positionWatcher = new FormPositionWatcher("MainForm", this, app);

            app.AddOrShowDocument(() => new MainMenuScreen());
        }

        private void tabbedView1_DocumentClosed(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            // BeginInvoke posts the new menu so that it is added after this close event finishes,
            // not from inside the view's handler.
            if (tabbedView1.Documents.Count == 0) BeginInvoke(new MethodInvoker(() => app.AddOrShowDocument(() => new MainMenuScreen())));
            UpdateUIState();
        }

        private void tabbedView1_DocumentAdded(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            UpdateUIState();
        }

        private void tabbedView1_DocumentRemoved(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            UpdateUIState();
        }

        private void UpdateUIState()
        {
            Text = ProductVersionHelper.NameWithShortVersion;
            // With a single document the tab strip is hidden.
            tabbedView1.DocumentGroupProperties.ShowTabHeader = tabbedView1.Documents.Count > 1;
        }
    }
}
