/*
 * Checks that AppSettings.AddTemplate removes an earlier entry for the same file, and that
 * MainApplication.LoadSettings falls back to defaults when settings.json holds invalid JSON.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Renlezo.ProjectCreator.WinForms;
using Xunit;

namespace ProjectCreator.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void A_template_added_again_moves_to_the_end_with_its_new_name()
        {
            var settings = new AppSettings();
            settings.AddTemplate(new TemplateReference { Name = "A", Filename = "/t/a/project.template" });
            settings.AddTemplate(new TemplateReference { Name = "B", Filename = "/t/b/project.template" });
            // "/t/A" differs from "/t/a" only in case, yet it replaces the first entry: filenames
            // match without regard to case, and the newer entry takes the last place with its new
            // name.
            settings.AddTemplate(new TemplateReference { Name = "A again", Filename = "/t/A/project.template" });

            Assert.Equal(new[] { "B", "A again" }, settings.Templates.Select(t => t.Name));
        }

        [Fact]
        public void An_unreadable_settings_file_loads_as_defaults_and_is_replaced_with_a_new_install_id()
        {
            Ui.Run(() =>
            {
                Directory.CreateDirectory(MainApplication.AppSettingsFolder);
                // The text "{ broken" is not valid JSON.
                File.WriteAllText(Path.Combine(MainApplication.AppSettingsFolder, "settings.json"), "{ broken");
                using (var form = new Form())
                {
                    // MainApplication needs a TabbedView and a host form; bare ones are enough
                    // here.
                    var app = new MainApplication(new TabbedView(new Container()), form);

                    // Loading yields defaults: a fresh InstallId, no templates and a non-null
                    // position map.
                    var settings = app.LoadSettings();
                    Assert.False(string.IsNullOrEmpty(settings.InstallId));
                    Assert.Empty(settings.Templates);
                    Assert.NotNull(settings.WindowPositions);
                }
            });
        }
    }
}
