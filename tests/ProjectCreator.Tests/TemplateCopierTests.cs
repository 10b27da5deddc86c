/*
 * Runs TemplateCopier against real temp folders. FilesystemOperations writes the renamed copies;
 * DryRunOperations writes nothing and only records source and destination names. The Inputs helper
 * turns plain strings into the absolute directory paths that TemplateCopierInputs expects.
 */
using System.IO;
using System.Linq;
using NDepend.Path;
using Renlezo.TemplateCopier;
using Xunit;

namespace ProjectCreator.Tests
{
    public class TemplateCopierTests
    {
        /// <summary>
        /// The strings come from NewFolder and are absolute temp paths, so the conversion to
        /// absolute directory paths succeeds.
        /// </summary>
        private static TemplateCopierInputs Inputs(string template, string destination, params SearchReplacePair[] pairs) =>
            new TemplateCopierInputs { TemplateFolder = template.ToAbsoluteDirectoryPath(), DestinationFolder = destination.ToAbsoluteDirectoryPath(), SearchPairs = pairs };

        [Fact]
        public void Pairs_apply_in_order_to_every_occurrence_in_file_and_folder_names_but_not_contents()
        {
            var template = Ui.NewFolder("template");
            Directory.CreateDirectory(Path.Combine(template, "MyApp"));
            File.WriteAllText(Path.Combine(template, "MyApp", "MyApp_MyApp.txt"), "MyApp stays");
            // The "new" folder does not exist yet; copying creates it.
            var destination = Path.Combine(Ui.NewFolder("out"), "new");

            // The pairs apply in order: "My"→"Your" turns MyApp into YourApp, then
            // "YourApp"→"Shop" turns it into Shop. Every occurrence is replaced, so
            // "MyApp_MyApp.txt" becomes "Shop_Shop.txt".
            var inputs = Inputs(template, destination, new SearchReplacePair("My", "Your"), new SearchReplacePair("YourApp", "Shop"));
            new TemplateCopier(inputs, new FilesystemOperations("key", new NullProgress()), new NullProgress()).ProcessTemplate();

            Assert.Equal(new[] { Path.Combine(destination, "Shop") }, Directory.GetDirectories(destination));
            // Names change but file contents are copied unchanged.
            Assert.Equal("MyApp stays", File.ReadAllText(Path.Combine(destination, "Shop", "Shop_Shop.txt")));
        }

        [Fact]
        public void An_existing_destination_file_is_overwritten_and_each_step_reported()
        {
            var template = Ui.NewFolder("template");
            File.WriteAllText(Path.Combine(template, "MyApp.txt"), "new");
            var destination = Ui.NewFolder("out");
            // A file already sits at the name the template file will be renamed to.
            File.WriteAllText(Path.Combine(destination, "Shop.txt"), "old");
            // The same Reports instance goes to both the operations and the copier, so it counts
            // the messages from both.
            var steps = new Reports();

            new TemplateCopier(Inputs(template, destination, new SearchReplacePair("MyApp", "Shop")), new FilesystemOperations("key", steps), steps).ProcessTemplate();

            Assert.Equal("new", File.ReadAllText(Path.Combine(destination, "Shop.txt")));
            // One copied file yields four reports in all; how they divide between the two sources
            // is not asserted.
            Assert.Equal(4, steps.Count);
        }

        [Fact]
        public void The_dry_run_writes_nothing_and_records_relative_names_in_order()
        {
            var template = Ui.NewFolder("template");
            Directory.CreateDirectory(Path.Combine(template, "docs"));
            File.WriteAllText(Path.Combine(template, "docs", "MyApp.md"), "");
            var destination = Path.Combine(Ui.NewFolder("out"), "never");
            // The dry run gets the same folders, so it can record names relative to them.
            var dryRun = new DryRunOperations(template.ToAbsoluteDirectoryPath(), destination.ToAbsoluteDirectoryPath());

            new TemplateCopier(Inputs(template, destination, new SearchReplacePair("MyApp", "Shop")), dryRun, new NullProgress()).ProcessTemplate();

            Assert.False(Directory.Exists(destination));
            var result = dryRun.Results.Single();
            // The source name is relative to the template, and the destination name is relative to
            // the destination; "docs" does not match the search text, so it stays as it is.
            Assert.Equal(Path.Combine("docs", "MyApp.md"), result.SourceFilename);
            Assert.Equal(Path.Combine("docs", "Shop.md"), result.DestFilename);
        }

        /// <summary>
        /// A list that is also an IProgress, so every reported string can be counted.
        /// </summary>
        private class Reports : System.Collections.Generic.List<string>, System.IProgress<string>
        {
            public void Report(string value) => Add(value);
        }
    }
}
