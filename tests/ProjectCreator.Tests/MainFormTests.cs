/*
 * Drives MainForm through the Ui helpers, each test on its own STA thread with an empty settings
 * folder. The tests cover start-up from saved settings, delayed saving of a moved window, Exit,
 * opening and closing tabs through MainApplication, and the About dialog. Settings are written
 * before the form opens, or changed through the app, and are read back from settings.json.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renlezo.ProjectCreator.WinForms;
using Renlezo.ProjectCreator.WinForms.Views;
using Xunit;

namespace ProjectCreator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Start_shows_the_main_menu_with_recent_tiles_and_the_trial_panel_and_restores_the_window()
        {
            Ui.Run(() =>
            {
                // MakeTemplate returns a folder; the recent-template entry points at the
                // project.template file inside that folder.
                var template = Path.Combine(Ui.MakeTemplate(), "project.template");
                var saved = new AppSettings();
                saved.Templates.Add(new TemplateReference { Name = "My App", Description = "A sample", Filename = template });
                saved.WindowPositions["MainForm"] = new WindowPosition { Left = 40, Top = 50, Width = 640, Height = 480, State = "normal" };
                // This is written before the form opens, so start-up reads the recent template and
                // the saved window position.
                Ui.WriteSettings(saved);

                using (var form = Ui.OpenMainForm())
                {
                    Assert.Equal("Project Creator 1.0", form.Text);
                    var menu = Assert.IsType<MainMenuScreen>(Ui.ShownDocument(form));
                    var tiles = Ui.All<Button>(menu).Select(b => b.Text).ToList();
                    Assert.Contains(tiles, t => t.StartsWith("Choose a folder..."));
                    // The tile text is the name, a space and a newline, then the description, and
                    // it ends with the template's folder rather than the file path.
                    Assert.Contains(tiles, t => t.StartsWith("My App \nA sample") && t.EndsWith(Path.GetDirectoryName(template)));
                    // The label is a private field, read by reflection; with no licence the panel
                    // reads Trial Expired.
                    Assert.Equal("Trial Expired", Ui.Field<Control>(menu, "labelTrialNotification").Text);
                    // The saved Left, Top, Width and Height come back as the window's
                    // DesktopBounds.
                    Assert.Equal(new Rectangle(40, 50, 640, 480), form.DesktopBounds);
                    // After start-up, settings.json holds a non-empty InstallId, even though the
                    // saved settings did not set one.
                    Assert.False(string.IsNullOrEmpty(Ui.ReadSettings().InstallId));
                }
            });
        }

        [Fact]
        public void A_moved_window_is_saved_about_two_seconds_later()
        {
            Ui.Run(() =>
            {
                using (var form = Ui.OpenMainForm())
                {
                    form.DesktopBounds = new Rectangle(70, 80, 660, 500);
                    // One second after the move, the new position must not be saved yet; the check
                    // passes if the key is missing or still holds the old Left.
                    Ui.Pump(1000);
                    Assert.False(Ui.ReadSettings().WindowPositions.ContainsKey("MainForm") && Ui.ReadSettings().WindowPositions["MainForm"].Left == 70);
                    // The position must then appear within four more seconds, so the save lands
                    // somewhere between about one and five seconds after the move.
                    Ui.PumpUntil(() => Ui.ReadSettings().WindowPositions.TryGetValue("MainForm", out var p) && p.Left == 70, 4000);
                    Assert.Equal(500, Ui.ReadSettings().WindowPositions["MainForm"].Height);
                }
            });
        }

        [Fact]
        public void Exit_closes_the_window_and_saves_its_position()
        {
            Ui.Run(() =>
            {
                // No using block here, because Exit closes the form.
                var form = Ui.OpenMainForm();
                form.DesktopBounds = new Rectangle(60, 70, 700, 520);
                Ui.Click(form, "Exit");
                // A disposed form and a hidden form both count as closed.
                Ui.PumpUntil(() => form.IsDisposed || !form.Visible);

                // The position is present right after closing, without pumping for the delayed
                // save.
                var position = Ui.ReadSettings().WindowPositions["MainForm"];
                Assert.Equal(new Rectangle(60, 70, 700, 520), new Rectangle(position.Left, position.Top, position.Width, position.Height));
                Assert.Equal("normal", position.State);
            });
        }

        [Fact]
        public void Tabs_open_and_close_through_the_app_and_the_main_menu_comes_back_refreshed()
        {
            Ui.Run(() =>
            {
                using (var form = Ui.OpenMainForm())
                {
                    var app = Ui.App(form);
                    var menu = (MainMenuScreen)Ui.ShownDocument(form);
                    // The tab strip is found by its "Main Menu" item, and it stays hidden while
                    // the main menu is the only document.
                    var tabStrip = Ui.All<ToolStrip>(form).First(t => t.Items.Cast<ToolStripItem>().Any(i => i.Text == "Main Menu"));
                    Assert.False(tabStrip.Visible);

                    var create = new CreateFromTemplateView { TemplateSourceFolder = Ui.MakeTemplate() };
                    // Adding a document shows it and makes two documents in total, which makes the
                    // tab strip visible.
                    app.AddDocument(create);
                    Assert.Same(create, Ui.ShownDocument(form));
                    Assert.Equal(2, Ui.Documents(form).Count);
                    Assert.True(tabStrip.Visible);

                    // The settings change while another tab is shown; the menu must show the new
                    // template once it comes back.
                    app.ChangeSettings(s => s.Templates.Add(new TemplateReference { Name = "Added meanwhile", Filename = "/tmp/t/project.template" }));
                    // Cancel closes the create view and the main menu is shown again, refreshed.
                    Ui.Click(create, "Cancel");
                    Assert.Same(menu, Ui.ShownDocument(form));
                    Assert.False(tabStrip.Visible);
                    Assert.Contains(Ui.All<Button>(menu), b => b.Text.StartsWith("Added meanwhile"));

                    // Closing the menu itself still leaves exactly one document, and that document
                    // is a MainMenuScreen.
                    app.CloseDocument(menu);
                    // The count is polled while messages are pumped, since the close need not
                    // finish inside CloseDocument.
                    Ui.PumpUntil(() => Ui.Documents(form).Count == 1);
                    Assert.IsType<MainMenuScreen>(Ui.ShownDocument(form));
                }
            });
        }

        [Fact]
        public void About_shows_the_product_version_copyright_website_and_email()
        {
            Ui.Run(() =>
            {
                using (var form = Ui.OpenMainForm())
                {
                    // This stays null if no dialog with a Close button appears, and the assertion
                    // then fails.
                    string[] texts = null;
                    // Collects the dialog title first, then every label in the depth-first order
                    // of All.
                    Ui.AnswerDialog("Close", dialog => texts = new[] { dialog.Text }.Concat(Ui.All<Label>(dialog).Select(l => l.Text)).ToArray());
                    // About opens modally; the armed timer clicks Close from inside the dialog's
                    // loop, so Click returns afterwards.
                    Ui.Click(form, "About");

                    Assert.Equal(new[]
                    {
                        "About Project Creator 1.0", "bitfiles@renlezo.com.au", "https://renlezo.com.au",
                        $"Copyright (c) {DateTime.Today.Year} RenleZo Pty Ltd", "Version 1.0.0.0", "Project Creator"
                    }, texts);
                }
            });
        }
    }
}
