/*
 * Drives the create-from-template flow through the real main form. Each test runs inside Ui.Run,
 * builds a template folder with Ui.MakeTemplate and reaches the create tab either through the
 * Choose a folder tile or through a recent-template tile. Ui.AnswerDialog queues the answer to a
 * dialog before the click that raises it, and Ui.PumpUntil waits for the tab list to change. Inner
 * controls are fetched with Ui.Field by their designer names, such as templateEdit1, so these
 * strings have to follow any rename. Saved settings are checked afterwards with Ui.ReadSettings.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Renlezo.ProjectCreator.WinForms;
using Renlezo.ProjectCreator.WinForms.Views;
using Xunit;

namespace ProjectCreator.Tests
{
    public class CreateProjectTests
    {
        /// <summary>
        /// Opens the create tab through the Choose a folder tile, answering the folder picker,
        /// which opens at the remembered template folder.
        /// </summary>
        private static CreateFromTemplateView ChooseTemplateFolder(MainForm form, string templateFolder)
        {
            // The remembered folder is set before the click so that the picker opens there. The OK
            // answer is queued first because the click does not return while the modal picker is
            // open.
            Ui.App(form).ChangeSettings(s => s.MostRecentTemplateFolder = templateFolder);
            Ui.AnswerDialog("OK");
            Ui.All<Button>(form).First(b => b.Text.StartsWith("Choose a folder...")).PerformClick();
            // Two documents means the create tab has opened beside the main menu. The test waits
            // for that rather than checking at once.
            Ui.PumpUntil(() => Ui.Documents(form).Count == 2);
            return Assert.IsType<CreateFromTemplateView>(Ui.ShownDocument(form));
        }

        /// <summary>
        /// The TemplateEdit inside the view; most checks go through it.
        /// </summary>
        private static TemplateEdit Edit(CreateFromTemplateView view) => Ui.Field<TemplateEdit>(view, "templateEdit1");

        /// <summary>
        /// Single fails the test if the parameters control ever holds more than one grid.
        /// </summary>
        private static DataGridView RowsGrid(CreateFromTemplateView view) => Ui.All<DataGridView>(Ui.Field<Control>(Edit(view), "templateEditParameters1")).Single();

        /// <summary>
        /// Fills TextToReplaceWith on the first rows in order, so ReplaceWith(view, "Shop",
        /// "manual") gives MyApp→Shop and docs→manual. Rows past the last replacement keep their
        /// value, and more replacements than rows throws out of range.
        /// </summary>
        private static void ReplaceWith(CreateFromTemplateView view, params string[] replacements)
        {
            var rows = Edit(view).Parameters.ToList();
            for (var i = 0; i < replacements.Length; i++) rows[i].TextToReplaceWith = replacements[i];
        }

        /// <summary>
        /// With the default definition the name is "My App" and there are two rows. Both a missing
        /// definition and one that is not JSON give the name MyApp and no rows instead.
        /// </summary>
        [Theory]
        [InlineData(Ui.DefaultDefinition, "My App", 2)]
        [InlineData(null, "MyApp", 0)]
        [InlineData("{ not json", "MyApp", 0)]
        public void Choose_a_folder_opens_the_create_tab_in_setup_mode_from_its_definition_or_named_after_it(string definition, string name, int rows)
        {
            Ui.Run(() =>
            {
                var templateFolder = Ui.MakeTemplate(definition);
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, templateFolder);

                    // The name appears in the newest tab's caption, and a folder chosen this way
                    // always opens in setup mode.
                    Assert.Equal($"Create project from {name}", Ui.Documents(form).Last().Caption);
                    Assert.True(view.AllowEditingOfParameterSetup);
                    Assert.Equal(name, Ui.Field<TextEdit>(Edit(view), "editTemplateName").Text);
                    Assert.Equal(rows, Edit(view).Parameters.Count());
                    // Choosing the folder also stores it back as the most recent template folder
                    // in the saved settings.
                    Assert.Equal(templateFolder, Ui.ReadSettings().MostRecentTemplateFolder);
                }
            });
        }

        [Fact]
        public void Rows_are_added_moved_and_removed_and_a_row_without_replacement_shows_a_warning()
        {
            Ui.Run(() =>
            {
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, Ui.MakeTemplate());
                    var grid = RowsGrid(view);
                    // Rereads the rows on each call, so every assertion sees the current order.
                    string[] SearchTexts() => Edit(view).Parameters.Select(p => p.TextToSearchFor).ToArray();

                    // Add appends a row at the end. It is given a search text so that the moves
                    // below can be followed.
                    Ui.ClickTool(view, "Add");
                    Edit(view).Parameters.Last().TextToSearchFor = "new";
                    Assert.Equal(new[] { "MyApp", "docs", "new" }, SearchTexts());
                    // Moves act on the grid's current row. Row 0 (MyApp) moves down to index 1,
                    // giving docs, MyApp, new. Row 2 (new) then moves up to index 1, giving docs,
                    // new, MyApp. Remove then drops the row at index 1 (new).
                    grid.CurrentCell = grid[0, 0];
                    Ui.ClickTool(view, "Move Down");
                    Assert.Equal(new[] { "docs", "MyApp", "new" }, SearchTexts());
                    grid.CurrentCell = grid[0, 2];
                    Ui.ClickTool(view, "Move Up");
                    Assert.Equal(new[] { "docs", "new", "MyApp" }, SearchTexts());
                    grid.CurrentCell = grid[0, 1];
                    Ui.ClickTool(view, "Remove");
                    Assert.Equal(new[] { "docs", "MyApp" }, SearchTexts());

                    // In setup mode the search-text column stays editable.
                    Assert.False(grid.Columns[0].ReadOnly);
                    // Only row 0 (docs) gets a replacement. After Refresh, row 1 (MyApp) shows
                    // warnings both on its replacement cell and on the row, while row 0's cell
                    // stays clear.
                    ReplaceWith(view, "manual");
                    grid.Refresh();
                    Assert.Equal("", grid[1, 0].ErrorText);
                    Assert.Equal("Please provide a value to put in your project", grid[1, 1].ErrorText);
                    Assert.Equal("Please provide a value to replace text with", grid.Rows[1].ErrorText);
                }
            });
        }

        [Fact]
        public void Destination_empty_keeps_create_disabled_and_choose_fills_and_remembers_it()
        {
            Ui.Run(() =>
            {
                // Two real folders: one to store as the last used destination and one to type by
                // hand.
                var lastUsed = Ui.NewFolder("last");
                var typed = Ui.NewFolder("typed");
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, Ui.MakeTemplate());
                    var destination = Ui.Field<TextEdit>(Edit(view), "editDestinationFolder");
                    var create = Ui.All<Button>(view).Single(b => b.Text == "Save Settings and Create Project");
                    // With the destination box empty, creating is disabled.
                    Assert.False(create.Enabled);

                    // With the box still empty, the picker answered with OK gives the remembered
                    // folder, and filling the box enables creating.
                    Ui.App(form).ChangeSettings(s => s.MostRecentDestinationFolder = lastUsed);
                    Ui.AnswerDialog("OK");
                    Ui.Click(view, "Choose...");
                    Assert.Equal(lastUsed, destination.Text);
                    Assert.True(create.Enabled);

                    // Once a path has been typed, the picker gives back that path instead, and it
                    // replaces the remembered destination in the saved settings.
                    destination.Text = typed;
                    Ui.AnswerDialog("OK");
                    Ui.Click(view, "Choose...");
                    Assert.Equal(typed, destination.Text);
                    Assert.Equal(typed, Ui.ReadSettings().MostRecentDestinationFolder);

                    // Clearing the box disables creating again without any further click.
                    destination.Text = "";
                    Assert.False(create.Enabled);
                }
            });
        }

        [Fact]
        public void Preview_lists_each_file_with_its_new_name()
        {
            Ui.Run(() =>
            {
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, Ui.MakeTemplate());
                    // MyApp becomes Shop and docs becomes manual, so both file names and folder
                    // names change. For example, src/MyApp/MyApp.csproj becomes
                    // src/Shop/Shop.csproj.
                    ReplaceWith(view, "Shop", "manual");
                    Ui.Click(view, "Preview");

                    // The preview rows are read from the preview control's binding source and
                    // keyed by old file name.
                    var preview = Ui.Field<BindingSource>(Ui.Field<TemplatePreview>(Edit(view), "templatePreview1"), "templatePreviewRowBindingSource");
                    var names = ((IEnumerable<TemplatePreviewRow>)preview.DataSource).ToDictionary(r => r.OldFilename, r => r.NewFilename);
                    Assert.Equal("Shop.sln", names["MyApp.sln"]);
                    Assert.Equal(Path.Combine("src", "Shop", "Shop.csproj"), names[Path.Combine("src", "MyApp", "MyApp.csproj")]);
                    Assert.Equal(Path.Combine("manual", "readme.txt"), names[Path.Combine("docs", "readme.txt")]);
                    // Exactly four entries, so no file is dropped or listed twice.
                    Assert.Equal(4, names.Count);
                }
            });
        }

        [Fact]
        public void Create_saves_the_definition_and_recent_list_copies_with_names_changed_and_closes_the_create_tab()
        {
            Ui.Run(() =>
            {
                var templateFolder = Ui.MakeTemplate();
                // The Shop folder does not exist yet under the new out folder; creating it is left
                // to the copy.
                var destination = Path.Combine(Ui.NewFolder("out"), "Shop");
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, templateFolder);
                    Ui.Field<TextEdit>(Edit(view), "editTemplateName").Text = "Shop template";
                    Ui.Field<TextEdit>(Edit(view), "editDestinationFolder").Text = destination;
                    ReplaceWith(view, "Shop", "manual");
                    Ui.AnswerDialog("I'll do it later");
                    Ui.Click(view, "Save Settings and Create Project");

                    // The results tab is already the last document when the click returns. The
                    // wait then holds until the create tab has closed and two documents remain.
                    var results = Assert.IsType<TemplateCopierResultsView>(Ui.Documents(form).Last().Tag);
                    Ui.PumpUntil(() => Ui.Documents(form).Count == 2 && !Ui.Documents(form).Any(d => d.Tag is CreateFromTemplateView));
                    // Contents are copied unchanged: the renamed solution file still holds the
                    // text solution MyApp.
                    Assert.Equal("solution MyApp", File.ReadAllText(Path.Combine(destination, "Shop.sln")));
                    Assert.True(File.Exists(Path.Combine(destination, "src", "Shop", "Shop.csproj")));
                    Assert.True(File.Exists(Path.Combine(destination, "manual", "readme.txt")));
                    // At least nine result rows are expected; the exact count is not fixed.
                    Assert.True(results.resultRows.Count >= 9);

                    // The edited name and the rows, in their final order, are saved into
                    // project.template in the template folder. That file is then added as the last
                    // recent template.
                    var saved = JsonConvert.DeserializeObject<TemplateDefinition>(File.ReadAllText(Path.Combine(templateFolder, "project.template")));
                    Assert.Equal("Shop template", saved.Name);
                    Assert.Equal(new[] { "MyApp", "docs" }, saved.Parameters.Select(p => p.TextToSearchFor));
                    Assert.Equal(Path.Combine(templateFolder, "project.template"), Ui.ReadSettings().Templates.Last().Filename);

                    // Closing the results tab leaves the main menu shown.
                    Ui.Click(results, "Close");
                    Assert.IsType<MainMenuScreen>(Ui.ShownDocument(form));
                }
            });
        }

        [Fact]
        public void Create_into_a_folder_that_holds_files_asks_first_and_cancel_writes_nothing()
        {
            Ui.Run(() =>
            {
                // The destination already holds keep.txt, so creating has to ask before writing.
                var destination = Ui.NewFolder("full");
                File.WriteAllText(Path.Combine(destination, "keep.txt"), "keep");
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, Ui.MakeTemplate());
                    Ui.Field<TextEdit>(Edit(view), "editDestinationFolder").Text = destination;
                    string question = null;
                    // Cancel is queued, and the shown dialog's Text is captured to check which
                    // question was asked.
                    Ui.AnswerDialog("Cancel", dialog => question = dialog.Text);
                    Ui.Click(view, "Save Settings and Create Project");

                    Assert.Equal("Creating Project", question);
                    // Nothing is written: the folder still holds only keep.txt, and the create tab
                    // stays the shown document.
                    Assert.Equal(new[] { Path.Combine(destination, "keep.txt") }, Directory.GetFileSystemEntries(destination));
                    Assert.Same(view, Ui.ShownDocument(form));
                }
            });
        }

        [Fact]
        public void A_copy_that_fails_shows_its_error_as_a_row_and_keeps_the_create_tab()
        {
            Ui.Run(() =>
            {
                // The destination path runs through an existing file, so creating folders under it
                // fails.
                var file = Path.Combine(Ui.NewFolder("blocked"), "file");
                File.WriteAllText(file, "");
                using (var form = Ui.OpenMainForm())
                {
                    var view = ChooseTemplateFolder(form, Ui.MakeTemplate());
                    Ui.Field<TextEdit>(Edit(view), "editDestinationFolder").Text = Path.Combine(file, "Shop");
                    ReplaceWith(view, "Shop", "manual");
                    Ui.Click(view, "Save Settings and Create Project");

                    var results = Assert.IsType<TemplateCopierResultsView>(Ui.Documents(form).Last().Tag);
                    // The failure arrives as a result row starting with "Error: ". Unlike a
                    // successful run, the create tab is not closed.
                    Ui.PumpUntil(() => results.resultRows.Any(r => r.Message.StartsWith("Error: ")));
                    Assert.Contains(Ui.Documents(form), d => d.Tag == view);
                }
            });
        }

        [Fact]
        public void A_recent_tile_opens_the_create_tab_from_its_definition_not_in_setup_mode()
        {
            Ui.Run(() =>
            {
                var definitionFile = Path.Combine(Ui.MakeTemplate(), "project.template");
                // One recent template whose reference points at the definition file. Its tile's
                // text starts with the reference's Name.
                var settings = new AppSettings();
                settings.Templates.Add(new TemplateReference { Name = "My App", Description = "A sample", Filename = definitionFile });
                Ui.WriteSettings(settings);
                using (var form = Ui.OpenMainForm())
                {
                    Ui.All<Button>(form).First(b => b.Text.StartsWith("My App")).PerformClick();

                    var view = Assert.IsType<CreateFromTemplateView>(Ui.ShownDocument(form));
                    // Opened from a recent tile, setup mode is off. The name shows as a label
                    // rather than an edit box, and search texts are read-only while replacements
                    // stay editable. No tool strip is visible.
                    Assert.False(view.AllowEditingOfParameterSetup);
                    Assert.Equal("My App", Ui.Field<LabelControl>(Edit(view), "labelTemplateName").Text);
                    Assert.True(Ui.Field<LabelControl>(Edit(view), "labelTemplateName").Visible);
                    Assert.False(Ui.Field<TextEdit>(Edit(view), "editTemplateName").Visible);
                    Assert.True(RowsGrid(view).Columns[0].ReadOnly);
                    Assert.False(RowsGrid(view).Columns[1].ReadOnly);
                    Assert.DoesNotContain(Ui.All<ToolStrip>(view), t => t.Visible);
                    // The rows still come from the definition file, in its order.
                    Assert.Equal(new[] { "MyApp", "docs" }, Edit(view).Parameters.Select(p => p.TextToSearchFor));
                }
            });
        }
    }
}
