/*
 * Start screen of the app: on load it creates the license checker, starts a background version
 * check and lays out the UI, and each activation rechecks the license and rebuilds the template
 * tiles from saved settings. Clicking a template tile, or picking a folder through the first tile,
 * builds a CreateFromTemplateView and hands it to App.AddDocument. The license field stays null
 * until OnLoad, so UpdateUIState, which also runs on every resize, skips its license part before
 * then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NDepend.Path;
using Renlezo.ProjectCreator.WinForms.Util;
using Microsoft.WindowsAPICodePack.Dialogs;
using Renlezo.Util;

namespace Renlezo.ProjectCreator.WinForms.Views
{
    class MainMenuScreen : AppDocumentBase
    {
        /// <summary>
        /// Trial controls show once fewer than this many days remain; with 5, an expiry 4 days away
        /// shows them and one 5 days away does not.
        /// </summary>
        public static int MinDaysToShowTrialPanel = 5;

        private LicenseChecker license;

        private IContainer components;
        private TileControl tileControl1;
        private TileGroup tileGroupProjects;
        private TileItem tileItem1;
        private TileItem tileItem2;
        private TileGroup tileGroup1;
        private TileItem tileCreateNewTemplate;
        private Panel panelRight;
        private RichTextBox richTextBox1;
        private FlowLayoutPanel panelTop;
        private FlowLayoutPanel panelBottom;
        private SimpleButton butExit;
        private SimpleButton butAbout;
        private LabelControl labelTrialNotification;
        private SimpleButton butBuyNow;
        private SimpleButton butActivate;

        protected override string DocumentCaption => "Main Menu";

        public MainMenuScreen() : base()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // App must be set before the control loads, since both the checker and the settings
            // come from it.
            this.license = new LicenseChecker(SynchronizationContext.Current, App);
            var settings = App.LoadSettings();
            this.CheckForNewVersionInBackground(settings);
            this.UpdateUIState();
        }

        private void CheckForNewVersionInBackground(AppSettings settings)
        {
            if (!ProductVersionHelper.IsDeveloperBuild)
            {
                var extraData = new Dictionary<string, string>()
                {
                    {"license-id", this.license.Id.ToString()},
                    {"install-id", settings.InstallId}
                };
                // The continuation runs off the UI thread, so the result is posted through ui
                // before any dialog is shown.
                BackgroundVersionChecker.GetLatestVersionAsync(extraData)
                    .ContinueWith(v =>
                    {
                        ui.Post((arg) => { this.ProcessVersionCheck(v.Result); }, null);
                    });
            }
        }

        private void ProcessVersionCheck(VersionDescription result)
        {
            // Any difference from the running version triggers the prompt, not only a higher
            // number; a null result shows nothing.
            if (result != null && result.VersionNumber != ProductVersionHelper.LongVersion)
            {
                if (DialogBoxExtended.AskQuestion(Form.ActiveForm,
                        "New Version available",
                        $"Download the new version {result.VersionNumber} of BitFiles?",
                        $"There is a new version available for download.\n\n{result.ReleaseNotes}",
                        "Download",
                        "Not now") == TaskDialogResult.Yes)
                {
                    Uri downloadUri;
                    // Only an absolute http or https address is opened; anything else is dropped
                    // without a message.
                    if (IsWebUrl(result.Url, out downloadUri))
                        Task.Run(() => ShellOpener.Open(downloadUri.AbsoluteUri));
                }
            }
        }

        /// <summary>
        /// A relative value fails to parse and a file-scheme URI fails the scheme test; both return
        /// false.
        /// </summary>
        private static bool IsWebUrl(string url, out Uri uri)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        protected override void OnDocumentActivated()
        {
            base.OnDocumentActivated();
            this.UpdateUIState();
            this.RefreshTemplateList();
        }

        private void RefreshTemplateList()
        {
            // Clearing also removes the designer placeholder tiles, so the group holds only the
            // saved templates.
            tileGroupProjects.Items.Clear();
            var appSettings = App.LoadSettings();
            foreach (var item in appSettings.Templates)
            {
                var srcTemplate = item;
                // The tile's last line shows the folder holding the template file, not the file
                // name.
                var tileItemText = Path.GetDirectoryName(item.Filename);
                var ti = new TileItem
                {
                    ItemSize = TileItemSize.Wide,
                    Text = $"<size=+4><b>{item.Name}</b></size> <br>{item.Description}<br><br><size=-1>{tileItemText}</size>",
                    AllowHtmlText = DefaultBoolean.True
                };
                ti.ItemClick += (object s, TileItemEventArgs e) =>
                {
                    this.OpenCreateFromTemplate(srcTemplate);
                };
                tileGroupProjects.Items.Add(ti);
            }
        }

        private void OpenCreateFromTemplate(TemplateReference srcTemplate)
        {
            var templateFile = srcTemplate.Filename.ToAbsoluteFilePath();
            var tmplDef = TemplateDefinitionIO.LoadFromFile(templateFile);
            var doc = new CreateFromTemplateView();
            doc.TemplateDefinition = tmplDef;
            doc.TemplateSourceFolder = templateFile.ParentDirectoryPath.ToString();
            this.App.AddDocument(doc);
        }

        private void tileCreateNewTemplate_ItemClick(object sender, TileItemEventArgs e)
        {
            var settings = App?.LoadSettings();
            // The dialog starts in the last used template folder.
            var srcFolder = settings?.MostRecentTemplateFolder;

            // A blank saved folder becomes null so the dialog falls back to its own starting
            // location.
            if (string.IsNullOrWhiteSpace(srcFolder))
            {
                srcFolder = null;
            }

            var dlgOpenFolder = new CommonOpenFileDialog()
            {
                Title = "Select Source Template Folder",
                IsFolderPicker = true,
                InitialDirectory = srcFolder,
                Multiselect = false
            };

            if (dlgOpenFolder.ShowDialog() == CommonFileDialogResult.Ok)
            {
                var templateFolder = dlgOpenFolder.FileName.ToAbsoluteDirectoryPath();
                // The folder is remembered before loading, so it is saved even if its template
                // file is missing or invalid.
                App?.ChangeSettings(settings2 =>
                {
                    settings2.MostRecentTemplateFolder = dlgOpenFolder.FileName;
                });

                TemplateDefinition tmplDef = null;
                try
                {
                    // A missing or unreadable project.template throws and lands in the catch
                    // below, which builds a bare definition named after the folder; a folder
                    // ending in MyApp gives a template named MyApp.
                    tmplDef = TemplateDefinitionIO.LoadFromFile(templateFolder.GetChildFileWithName("project.template"));
                }
                catch
                {
                    // fallback
                    tmplDef = new TemplateDefinition()
                    {
                        Name = Path.GetFileName(templateFolder.ToString())
                    };
                }

                var docView = new CreateFromTemplateView();
                // Unlike templates opened from the recent list, a picked folder lets the user edit
                // the parameter setup.
                docView.AllowEditingOfParameterSetup = true;
                docView.TemplateSourceFolder = templateFolder.ToString();
                docView.TemplateDefinition = tmplDef;
                App.AddDocument(docView);
            }
        }

        private void butExit_Click(object sender, EventArgs e)
        {
            App.Exit();
        }

        private void butAbout_Click(object sender, EventArgs e)
        {
            using (AboutDialog dlg = new AboutDialog())
            {
                dlg.ShowDialog();
            }
        }

        private void MainMenuScreen_SizeChanged(object sender, EventArgs e)
        {
            this.UpdateUIState();
        }

        private void UpdateUIState()
        {
            // Worked example: a 300-pixel-wide create tile gives 360, which also becomes the
            // minimum width; with the right panel at 294, the panel shows only while the control
            // is wider than 654.
            var rightPanelWidth = (int)(tileControl1.GetItemSize(tileCreateNewTemplate).Width * 1.2);
            this.MinimumSize = new Size(rightPanelWidth, this.MinimumSize.Height);
            this.panelRight.Visible = this.Width > (rightPanelWidth + panelRight.Width);
            bool showTrialPanel = false;
            bool enableMainTiles = true;
            if (license != null)
            {
                license.ReloadLicense();
                // A null Expiry counts as today, giving 0 days; an expiry 3 days ahead gives 3 and
                // shows the panel for a trial, while one 2 days past gives -2 and the label reads
                // Trial Expired.
                var daysLeft = (license.Expiry ?? DateTime.Today).Subtract(DateTime.Today).TotalDays;
                showTrialPanel = license.IsTrial && (daysLeft < MinDaysToShowTrialPanel);
                labelTrialNotification.Text = (license.IsExpired || (daysLeft < 0))
                    ? "Trial Expired"
                    : $"You have {daysLeft:n0} trial days left.";
            }
            this.butBuyNow.Visible = showTrialPanel;
            this.butActivate.Visible = showTrialPanel;
            this.labelTrialNotification.Visible = showTrialPanel;
            this.tileControl1.Enabled = enableMainTiles;
        }

        private static void ShowPurchasePage()
        {
            ShellOpener.Open(LicenseChecker.PurchaseUrl);
        }

        private void butBuyNow_Click(object sender, EventArgs e)
        {
            ShowPurchasePage();
        }

        private void butActivate_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Title = "Choose your License File";
                dlg.Filter = $"{ProductVersionHelper.Name} license files|*.lic";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The chosen file overwrites any existing user license before the checker
                        // rereads it; any failure from the copy or the reload is shown with the
                        // full exception text.
                        File.Copy(dlg.FileName, LicenseChecker.UserLicenseFilename, true);
                        license.ReloadLicense();
                        this.UpdateUIState();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Error loading the license {ex}", "Error Loading License");
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes this class's own designer components; the base then disposes its queue
                // and its own components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last one added to the first, so panelTop and
        /// panelBottom take their edges, panelRight the right side, and tileControl1 fills the
        /// rest; RefreshTemplateList replaces the two placeholder tiles in the recent group on
        /// activation.
        /// </summary>
        private void InitializeComponent()
        {
            TileItemElement tileItemElement1 = new TileItemElement();
            TileItemElement tileItemElement2 = new TileItemElement();
            TileItemElement tileItemElement3 = new TileItemElement();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainMenuScreen));
            this.tileControl1 = new TileControl();
            this.tileGroup1 = new TileGroup();
            this.tileCreateNewTemplate = new TileItem();
            this.tileGroupProjects = new TileGroup();
            this.tileItem1 = new TileItem();
            this.tileItem2 = new TileItem();
            this.panelRight = new Panel();
            this.richTextBox1 = new RichTextBox();
            this.panelTop = new FlowLayoutPanel();
            this.butAbout = new SimpleButton();
            this.butActivate = new SimpleButton();
            this.butBuyNow = new SimpleButton();
            this.labelTrialNotification = new LabelControl();
            this.panelBottom = new FlowLayoutPanel();
            this.butExit = new SimpleButton();
            this.panelRight.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDragTilesBetweenGroups = false;
            this.tileControl1.AllowGroupHighlighting = true;
            this.tileControl1.AllowItemHover = true;
            this.tileControl1.AppearanceGroupText.Font = new Font("Segoe UI", 18F);
            this.tileControl1.AppearanceGroupText.ForeColor = Color.White;
            this.tileControl1.AppearanceGroupText.Options.UseFont = true;
            this.tileControl1.AppearanceGroupText.Options.UseForeColor = true;
            this.tileControl1.AppearanceItem.Normal.Font = new Font("Segoe UI", 9F);
            this.tileControl1.AppearanceItem.Normal.Options.UseFont = true;
            this.tileControl1.BackColor = Color.FromArgb(55, 56, 85);
            this.tileControl1.BackgroundImageLayout = ImageLayout.Zoom;
            this.tileControl1.Dock = DockStyle.Fill;
            this.tileControl1.DragSize = new Size(0, 0);
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.Groups.Add(this.tileGroupProjects);
            this.tileControl1.HorizontalContentAlignment = HorzAlignment.Near;
            this.tileControl1.Location = new Point(0, 46);
            this.tileControl1.Margin = new Padding(2);
            this.tileControl1.MaxId = 4;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Orientation = Orientation.Vertical;
            this.tileControl1.Padding = new Padding(16, 17, 16, 17);
            this.tileControl1.ShowGroupText = true;
            this.tileControl1.Size = new Size(339, 493);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileCreateNewTemplate);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "Create a Project";
            // 
            // tileCreateNewTemplate
            // 
            this.tileCreateNewTemplate.AllowHtmlText = DefaultBoolean.True;
            this.tileCreateNewTemplate.AppearanceItem.Normal.BackColor = Color.FromArgb(20, 168, 168);
            this.tileCreateNewTemplate.AppearanceItem.Normal.BackColor2 = Color.Teal;
            this.tileCreateNewTemplate.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileCreateNewTemplate.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Text = "<size=+4>Choose a folder...</size><br><br>Copies an existing folder and renames files and subfolders to match";
            this.tileCreateNewTemplate.Elements.Add(tileItemElement1);
            this.tileCreateNewTemplate.Id = 0;
            this.tileCreateNewTemplate.ItemSize = TileItemSize.Wide;
            this.tileCreateNewTemplate.Name = "tileCreateNewTemplate";
            this.tileCreateNewTemplate.ItemClick += new TileItemClickEventHandler(this.tileCreateNewTemplate_ItemClick);
            // 
            // tileGroupProjects
            // 
            this.tileGroupProjects.Items.Add(this.tileItem1);
            this.tileGroupProjects.Items.Add(this.tileItem2);
            this.tileGroupProjects.Name = "tileGroupProjects";
            this.tileGroupProjects.Text = "Recently used";
            // 
            // tileItem1
            // 
            tileItemElement2.Text = "Project 1";
            this.tileItem1.Elements.Add(tileItemElement2);
            this.tileItem1.Id = 1;
            this.tileItem1.ItemSize = TileItemSize.Medium;
            this.tileItem1.Name = "tileItem1";
            // 
            // tileItem2
            // 
            tileItemElement3.Text = "Project 2";
            this.tileItem2.Elements.Add(tileItemElement3);
            this.tileItem2.Id = 2;
            this.tileItem2.ItemSize = TileItemSize.Medium;
            this.tileItem2.Name = "tileItem2";
            // 
            // panelRight
            // 
            this.panelRight.BackColor = Color.FromArgb(55, 56, 85);
            this.panelRight.Controls.Add(this.richTextBox1);
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Location = new Point(339, 46);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new Padding(0, 20, 0, 0);
            this.panelRight.Size = new Size(294, 493);
            this.panelRight.TabIndex = 1;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.FromArgb(55, 56, 85);
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Font = new Font("Segoe UI", 11F);
            this.richTextBox1.ForeColor = Color.White;
            this.richTextBox1.Location = new Point(0, 20);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(294, 473);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.butAbout);
            this.panelTop.Controls.Add(this.butActivate);
            this.panelTop.Controls.Add(this.butBuyNow);
            this.panelTop.Controls.Add(this.labelTrialNotification);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.FlowDirection = FlowDirection.RightToLeft;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(633, 46);
            this.panelTop.TabIndex = 0;
            // 
            // butAbout
            // 
            this.butAbout.Appearance.BackColor = Color.FromArgb(55, 56, 85);
            this.butAbout.Appearance.Font = new Font("Segoe UI", 12F);
            this.butAbout.Appearance.ForeColor = Color.White;
            this.butAbout.Appearance.Options.UseBackColor = true;
            this.butAbout.Appearance.Options.UseFont = true;
            this.butAbout.Appearance.Options.UseForeColor = true;
            this.butAbout.AutoSize = true;
            this.butAbout.ButtonStyle = BorderStyles.NoBorder;
            this.butAbout.Image = (Image)resources.GetObject("butAbout.Image");
            this.butAbout.Location = new Point(538, 3);
            this.butAbout.Name = "butAbout";
            this.butAbout.Padding = new Padding(2, 2, 8, 2);
            this.butAbout.Size = new Size(92, 40);
            this.butAbout.TabIndex = 1;
            this.butAbout.Text = "About";
            this.butAbout.Click += new EventHandler(this.butAbout_Click);
            // 
            // butActivate
            // 
            this.butActivate.Appearance.BackColor = Color.FromArgb(55, 56, 85);
            this.butActivate.Appearance.Font = new Font("Segoe UI", 12F);
            this.butActivate.Appearance.ForeColor = Color.White;
            this.butActivate.Appearance.Options.UseBackColor = true;
            this.butActivate.Appearance.Options.UseFont = true;
            this.butActivate.Appearance.Options.UseForeColor = true;
            this.butActivate.AutoSize = true;
            this.butActivate.ButtonStyle = BorderStyles.NoBorder;
            this.butActivate.Image = (Image)resources.GetObject("butActivate.Image");
            this.butActivate.Location = new Point(427, 3);
            this.butActivate.Name = "butActivate";
            this.butActivate.Padding = new Padding(2, 2, 8, 2);
            this.butActivate.Size = new Size(105, 40);
            this.butActivate.TabIndex = 1;
            this.butActivate.Text = "Activate";
            this.butActivate.Click += new EventHandler(this.butActivate_Click);
            // 
            // butBuyNow
            // 
            this.butBuyNow.Appearance.BackColor = Color.FromArgb(55, 56, 85);
            this.butBuyNow.Appearance.Font = new Font("Segoe UI", 12F);
            this.butBuyNow.Appearance.ForeColor = Color.White;
            this.butBuyNow.Appearance.Options.UseBackColor = true;
            this.butBuyNow.Appearance.Options.UseFont = true;
            this.butBuyNow.Appearance.Options.UseForeColor = true;
            this.butBuyNow.AutoSize = true;
            this.butBuyNow.ButtonStyle = BorderStyles.NoBorder;
            this.butBuyNow.Image = (Image)resources.GetObject("butBuyNow.Image");
            this.butBuyNow.Location = new Point(308, 3);
            this.butBuyNow.Name = "butBuyNow";
            this.butBuyNow.Padding = new Padding(2, 2, 8, 2);
            this.butBuyNow.Size = new Size(113, 40);
            this.butBuyNow.TabIndex = 1;
            this.butBuyNow.Text = "Buy Now";
            this.butBuyNow.Click += new EventHandler(this.butBuyNow_Click);
            // 
            // labelTrialNotification
            // 
            this.labelTrialNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelTrialNotification.Appearance.Font = new Font("Segoe UI", 11F);
            this.labelTrialNotification.Appearance.ForeColor = Color.White;
            this.labelTrialNotification.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.labelTrialNotification.Location = new Point(153, 3);
            this.labelTrialNotification.Name = "labelTrialNotification";
            this.labelTrialNotification.Padding = new Padding(4, 8, 4, 4);
            this.labelTrialNotification.Size = new Size(149, 32);
            this.labelTrialNotification.TabIndex = 0;
            this.labelTrialNotification.Text = "labelTrialNotification";
            // 
            // panelBottom
            // 
            this.panelBottom.AutoSize = true;
            this.panelBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelBottom.Controls.Add(this.butExit);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.FlowDirection = FlowDirection.RightToLeft;
            this.panelBottom.Location = new Point(0, 539);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(633, 46);
            this.panelBottom.TabIndex = 2;
            // 
            // butExit
            // 
            this.butExit.Appearance.BackColor = Color.FromArgb(55, 56, 85);
            this.butExit.Appearance.Font = new Font("Segoe UI", 12F);
            this.butExit.Appearance.ForeColor = Color.White;
            this.butExit.Appearance.Options.UseBackColor = true;
            this.butExit.Appearance.Options.UseFont = true;
            this.butExit.Appearance.Options.UseForeColor = true;
            this.butExit.AutoSize = true;
            this.butExit.ButtonStyle = BorderStyles.NoBorder;
            this.butExit.Image = (Image)resources.GetObject("butExit.Image");
            this.butExit.Location = new Point(556, 3);
            this.butExit.Name = "butExit";
            this.butExit.Padding = new Padding(2, 2, 8, 2);
            this.butExit.Size = new Size(74, 40);
            this.butExit.TabIndex = 1;
            this.butExit.Text = "Exit";
            this.butExit.Click += new EventHandler(this.butExit_Click);
            // 
            // MainMenuScreen
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(55, 56, 85);
            this.Controls.Add(this.tileControl1);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Font = new Font("Segoe UI", 9F);
            this.Margin = new Padding(2);
            this.Name = "MainMenuScreen";
            this.Size = new Size(633, 585);
            this.SizeChanged += new EventHandler(this.MainMenuScreen_SizeChanged);
            this.panelRight.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
