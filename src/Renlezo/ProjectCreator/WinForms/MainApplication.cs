/*
 * Exposes the main form's tabbed documents and a JSON settings file in the user's application data
 * folder through IApp. Settings are not kept in memory. Each read loads the file again, and each
 * change loads it, applies a callback and writes the whole file back. Construction makes sure an
 * install id exists.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Renlezo.ProjectCreator.WinForms.Util;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Newtonsoft.Json;
using static System.String;
using Renlezo.Util;

#endregion

namespace Renlezo.ProjectCreator.WinForms
{
    internal class MainApplication : IApp
    {
        private static string AppSettingsAppName = ProductVersionHelper.Name;
        private readonly TabbedView documentView;
        private readonly Form mainForm;

        public static string AppSettingsFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppSettingsAppName);

        private string AppSettingsFilename => Path.Combine(AppSettingsFolder, "settings.json");

        public IWin32Window OwnerWindow => mainForm;

        public MainApplication(TabbedView documentView, Form mainForm)
        {
            this.documentView = documentView;
            this.mainForm = mainForm;
            ensureApplicationId();
        }

        /// <summary>
        /// An empty or missing id gets a new GUID, which is then saved. This includes the default
        /// settings returned when the file is absent or unreadable.
        /// </summary>
        private void ensureApplicationId()
        {
            if (IsNullOrEmpty(LoadSettings().InstallId))
                ChangeSettings(s => { s.InstallId = Guid.NewGuid().ToString(); });
        }

        public void AddOrShowDocument<T>(Func<T> factory) where T : class, IAppDocument =>
            documentView.AddOrShowDocument(factory, this);

        public void AddDocument(IAppDocument appDoc) => documentView.AddDocument(appDoc, this);

        public void CloseDocument(IAppDocument appDoc) => documentView.CloseDocument(appDoc);

        public void Exit() => mainForm.Close();

        public AppSettings LoadSettings()
        {
            try
            {
                var settings = JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(AppSettingsFilename));
                // A JSON null for the window positions would otherwise leave callers with a null
                // map.
                settings.WindowPositions = settings.WindowPositions ?? new Dictionary<string, WindowPosition>();
                return settings;
            }
            catch (Exception ex)
            {
                // Any failure, such as no file existing on first run, gives default settings
                // instead of an error.
                Trace.WriteLine("Exception loading settings");
                Trace.WriteLine(ex);
                return new AppSettings();
            }
        }

        private void SaveSettings(AppSettings settings)
        {
            try
            {
                Directory.CreateDirectory(AppSettingsFolder);
                var json = JsonConvert.SerializeObject(settings, Formatting.Indented);
                File.WriteAllText(AppSettingsFilename, json);
            }
            catch (Exception ex)
            {
                // Write failures are only traced, and the caller is not told. The next load
                // returns the file's previous content, or defaults if there is none.
                Trace.WriteLine("Exception saving settings");
                Trace.WriteLine(ex);
            }
        }

        public void ChangeSettings(Action<AppSettings> applyChange)
        {
            // The change is applied to a freshly loaded copy, so edits made to a settings object
            // returned by an earlier LoadSettings call are not saved here.
            var settings = LoadSettings();
            applyChange(settings);
            SaveSettings(settings);
        }
    }
}
