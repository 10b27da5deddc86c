/*
 * Shared test helpers: running work on an STA thread, pumping messages, answering modal dialogs,
 * finding controls and private fields, opening MainForm, reading and writing settings.json, and
 * building template folders. Parallel runs are disabled for the assembly because every test shares
 * one settings folder, one environment variable and the process-wide list of open forms. Run
 * clears that folder before each body, so settings written inside a body belong to that test only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Newtonsoft.Json;
using Renlezo.ProjectCreator.WinForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectCreator.Tests
{
    /// <summary>
    /// Runs WinForms work on an STA thread of its own, with settings.json in a folder of the
    /// tests' own that starts empty for each test, and answers the dialogs that the work opens.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// A static constructor runs once, before any member of Ui is first used, so the variable
        /// is already set when the first test calls Run or NewFolder.
        /// </summary>
        static Ui()
        {
            // This sets XDG_CONFIG_HOME for the whole process, pointing it at a fresh temp folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewFolder("config"));
        }

        public static void Run(Action body)
        {
            // Deleting the folder means each body starts without settings.json.
            if (Directory.Exists(MainApplication.AppSettingsFolder)) Directory.Delete(MainApplication.AppSettingsFolder, true);
            Exception error = null;
            // The exception is caught on the worker thread and rethrown on the caller's thread, so
            // it fails the test instead of going unhandled there.
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            // WinForms needs a single-threaded apartment, and the state has to be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // ExceptionDispatchInfo rethrows the exception and keeps its original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static string NewFolder(string name)
        {
            // The GUID segment makes every call unique, so repeated names such as "template" never
            // collide between tests.
            var folder = Path.Combine(Path.GetTempPath(), "ProjectCreator.Tests", Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void PumpUntil(Func<bool> done, int timeoutMilliseconds = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            // The condition is checked before the first pump, so one that is already true returns
            // at once; otherwise messages on this thread are processed every 10 ms until it holds
            // or the timeout passes.
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("The condition was not met in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            // The extra 5000 ms keeps the timeout from firing before the deadline: Pump(1000)
            // returns after about one second, and would time out only after six.
            PumpUntil(() => DateTime.Now > end, milliseconds + 5000);
        }

        /// <summary>
        /// Clicks the button with this text on the next modal dialog that shows one, after
        /// handing the dialog to beforeClick.
        /// </summary>
        public static void AnswerDialog(string buttonText, Action<Form> beforeClick = null)
        {
            // A WinForms Timer ticks through the message loop of its own thread, and that loop
            // keeps running inside a modal dialog; so this must be called before the code that
            // opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms are searched, so buttons on the main form are never clicked.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var button = All<Button>(dialog).FirstOrDefault(b => b.Text == buttonText);
                    if (button == null) continue;
                    // The timer is disposed before the click, so it answers at most once; a dialog
                    // without the button leaves it ticking.
                    timer.Dispose();
                    beforeClick?.Invoke(dialog);
                    button.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// A depth-first walk in which each control comes before its children and siblings follow
        /// Controls order; the About test relies on this order.
        /// </summary>
        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found) yield return found;
                foreach (var nested in All<T>(child)) yield return nested;
            }
        }

        public static void Click(Control root, string buttonText)
        {
            All<Button>(root).First(b => b.Text == buttonText).PerformClick();
        }

        public static void ClickTool(Control root, string buttonText)
        {
            // Only ToolStripButton items count, taken from every ToolStrip in the tree.
            All<ToolStrip>(root).SelectMany(t => t.Items.OfType<ToolStripButton>()).First(b => b.Text == buttonText).PerformClick();
        }

        public static T Field<T>(object owner, string name)
        {
            // The search walks up the base types, because GetField with these flags does not
            // return private fields declared on a base class.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static MainForm OpenMainForm()
        {
            var form = new MainForm();
            form.Show();
            // Returns only once the tabbed view holds its first document, the main menu.
            PumpUntil(() => Documents(form).Count == 1);
            return form;
        }

        public static MainApplication App(MainForm form) => Field<MainApplication>(form, "app");

        public static IReadOnlyList<BaseDocument> Documents(MainForm form) => Field<TabbedView>(form, "tabbedView1").Documents;

        /// <summary>
        /// Single throws unless exactly one document's control is visible; the Tag holds the screen
        /// object.
        /// </summary>
        public static object ShownDocument(MainForm form) => Documents(form).Single(d => d.Control.Visible).Tag;

        /// <summary>
        /// Reads settings.json straight from disk and throws if the file is missing.
        /// </summary>
        public static AppSettings ReadSettings() =>
            JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(Path.Combine(MainApplication.AppSettingsFolder, "settings.json")));

        public static void WriteSettings(AppSettings settings)
        {
            Directory.CreateDirectory(MainApplication.AppSettingsFolder);
            File.WriteAllText(Path.Combine(MainApplication.AppSettingsFolder, "settings.json"), JsonConvert.SerializeObject(settings));
        }

        /// <summary>
        /// A template folder named MyApp with nested folders, and a project.template that names two
        /// texts to change, MyApp and docs; the definition's text is written as it is given.
        /// </summary>
        public static string MakeTemplate(string definition = DefaultDefinition)
        {
            var folder = NewFolder("MyApp");
            Directory.CreateDirectory(Path.Combine(folder, "src", "MyApp"));
            Directory.CreateDirectory(Path.Combine(folder, "docs"));
            File.WriteAllText(Path.Combine(folder, "MyApp.sln"), "solution MyApp");
            File.WriteAllText(Path.Combine(folder, "src", "MyApp", "MyApp.csproj"), "project MyApp");
            File.WriteAllText(Path.Combine(folder, "docs", "readme.txt"), "read me");
            // Passing null leaves the folder without a project.template.
            if (definition != null) File.WriteAllText(Path.Combine(folder, "project.template"), definition);
            return folder;
        }

        /// <summary>
        /// The name and description match the tile texts that MainFormTests expects.
        /// </summary>
        public const string DefaultDefinition =
            "{ \"Name\": \"My App\", \"Description\": \"A sample\", \"Parameters\": [" +
            " { \"Name\": \"Project\", \"TextToSearchFor\": \"MyApp\" }, { \"Name\": \"Docs\", \"TextToSearchFor\": \"docs\" } ] }";
    }
}
