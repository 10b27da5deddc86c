/*
 * Calls the caldenex and NewProject helpers directly. The tests cover INI settings in each value
 * type, bounds on the refresh time, name cleaning, form placement, data protection, padding and
 * the licence key dialog. xUnit builds a new instance for each test and calls Dispose after it, so
 * every test gets its own snapshot of the three INI files and may delete or overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using NewProject;
using Xunit;

namespace ProjectCreator.Tests
{
    /// <summary>
    /// The public classes that other programs call. caldenex keeps its INI files in the user's
    /// settings folder, so the files these tests touch are put back as they were.
    /// </summary>
    public class LibraryPartsTests : IDisposable
    {
        /// <summary>
        /// Maps each INI path to its text before the test, or to null when the file did not exist,
        /// so Dispose can tell a restore from a delete.
        /// </summary>
        private readonly Dictionary<string, string> savedFiles = new Dictionary<string, string>();

        public LibraryPartsTests()
        {
            foreach (var name in new[] { "Settings.ini", "Forms.ini", "Layout.ini" })
            {
                var path = caldenex.File.SettingsDirectory + @"\" + name;
                savedFiles[path] = File.Exists(path) ? File.ReadAllText(path) : null;
            }
        }

        public void Dispose()
        {
            foreach (var saved in savedFiles)
            {
                // A file that was absent is deleted again. File.Delete does nothing for a missing
                // file, so this holds even if the test never created it.
                if (saved.Value == null) File.Delete(saved.Key);
                else File.WriteAllText(saved.Key, saved.Value);
            }
        }

        [Fact]
        public void Settings_are_written_and_read_back_in_each_type_with_defaults_for_what_is_missing()
        {
            // Starts from no INI file, so every value read below comes only from these writes.
            File.Delete(caldenex.File.IniFilename);
            caldenex.File.SetSetting("Tests", "Name", "first");
            // Writing the same key twice keeps one entry holding the last value. The check below
            // counts the lines starting with Name=.
            caldenex.File.SetSetting("Tests", "Name", "second");
            caldenex.File.SetSetting("Tests", "Flag", true);
            caldenex.File.SetSetting("Other", "Count", 42);
            caldenex.File.SetSetting("Tests", "NotANumber", "x");

            // Sections and keys match without regard to case: TESTS/name finds Tests/Name.
            Assert.Equal("second", caldenex.File.GetSetting("TESTS", "name"));
            // A missing key gives an empty string, or the default when one is passed. Typed reads
            // fall back the same way: NotANumber holds x, so reading it as an int gives 7.
            Assert.Equal("", caldenex.File.GetSetting("Tests", "Missing"));
            Assert.Equal("fallback", caldenex.File.GetSetting("Nowhere", "Name", "fallback"));
            Assert.True(caldenex.File.GetSetting("Tests", "Flag", false));
            Assert.True(caldenex.File.GetSetting("Tests", "Missing", true));
            Assert.Equal(42, caldenex.File.GetSetting("Other", "Count", 0));
            Assert.Equal(7, caldenex.File.GetSetting("Tests", "NotANumber", 7));
            Assert.Single(File.ReadAllLines(caldenex.File.IniFilename), l => l.StartsWith("Name="));

            // DocumentDir defaults to Documents under the settings folder and exists once read.
            // Slashes are normalised so that the comparison holds with either separator.
            var firstDocuments = caldenex.File.DocumentDir;
            Assert.Equal(Path.Combine(caldenex.File.SettingsDirectory, "Documents").Replace('\\', '/'), firstDocuments.Replace('\\', '/'));
            Assert.True(Directory.Exists(firstDocuments));
            // A folder name that does not exist yet. Setting DocumentDir to it is expected to
            // create it.
            var documents = Ui.NewFolder("documents") + "-new";
            caldenex.File.DocumentDir = documents;
            Assert.True(Directory.Exists(documents));
            Assert.Equal(documents, caldenex.File.DocumentDir);
        }

        [Theory]
        [InlineData(0, 15000)]
        [InlineData(999, 15000)]
        [InlineData(1000, 1000)]
        [InlineData(30000, 30000)]
        [InlineData(30001, 15000)]
        public void ListRefreshTime_is_kept_within_1000_to_30000_else_15000(int set, int read)
        {
            // Out-of-range values are replaced rather than clamped: 0 reads back as 15000, not
            // 1000.
            caldenex.File.ListRefreshTime = set;
            Assert.Equal(read, caldenex.File.ListRefreshTime);
        }

        [Fact]
        public void ValidName_turns_each_listed_character_into_a_space_and_HelpFileName_is_set_by_an_instance()
        {
            // Each of / . : ? becomes a space, so A/B.c:?d gives "A B c  d", with two spaces from
            // the adjacent : and ?.
            Assert.Equal("A B c  d", caldenex.File.ValidName("A/B.c:?d"));
            Assert.Equal("", caldenex.File.ValidName(null));
            // HelpFileName is checked only after an instance has been constructed.
            new caldenex.File();
            Assert.Equal("MailViewer.chm", Path.GetFileName(caldenex.File.HelpFileName));
        }

        [Fact]
        public void A_forms_placement_is_saved_and_restored_and_open_forms_are_found()
        {
            Ui.Run(() =>
            {
                // Both forms share the name PlacedForm, so the placement saved from the first is
                // read back by the second.
                using (var first = new Form { Name = "PlacedForm", StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(120, 130, 400, 300) })
                using (var second = new Form { Name = "PlacedForm", StartPosition = FormStartPosition.Manual })
                {
                    first.Show();
                    caldenex.Forms.SaveFormPlacement(first);
                    // Saved twice, once plain and once under Layout; the two are restored
                    // differently below.
                    caldenex.Forms.SaveFormPlacement(first, "Layout");
                    var stored = new caldenex.Forms.WindowSettings("PlacedForm");
                    Assert.True(stored.HasIniEntry);
                    Assert.Equal(new[] { 120, 130, 400, 300 }, new[] { stored.X, stored.Y, stored.Size.Width, stored.Size.Height });
                    // After saving, GetFormPosition reports 600 by 400 rather than the saved 400
                    // by 300.
                    Assert.True(caldenex.Forms.IsFloatingMDI("PlacedForm"));
                    Assert.Equal(new Size(600, 400), caldenex.Forms.GetFormPosition(first).Size);

                    second.Show();
                    // The plain restore lands 25 pixels right of and below the saved spot, at
                    // (145, 155). The Layout restore gives the exact saved bounds.
                    caldenex.Forms.RestoreFormPlacement(second);
                    Assert.Equal(new Rectangle(145, 155, 400, 300), second.Bounds);
                    caldenex.Forms.RestoreFormPlacement(second, "Layout");
                    Assert.Equal(new Rectangle(120, 130, 400, 300), second.Bounds);
                    // Open forms are found by name without regard to case.
                    Assert.True(caldenex.Forms.IsFormOpened("placedform", false));
                    Assert.False(caldenex.Forms.IsFormOpened("NoSuchForm", false));
                }
                using (var orders = new Form { Tag = "Orders,3" })
                using (var customers = new Form { Tag = "Customers" })
                {
                    orders.Show();
                    customers.Show();
                    // Only the form tagged Orders,3 is closed by the tag Orders; the one tagged
                    // Customers stays open.
                    caldenex.Forms.CloseFormByTag("Orders");
                    Assert.True(orders.IsDisposed);
                    Assert.False(customers.IsDisposed);
                }
                using (var parent = new Form { IsMdiContainer = true })
                {
                    parent.Show();
                    // The first call makes a child of the parent, and the second call returns that
                    // same form rather than a new one.
                    var child = caldenex.Forms.ShowSingleMDIForm<Form>(parent);
                    Assert.Same(parent, child.MdiParent);
                    Assert.Same(child, caldenex.Forms.ShowSingleMDIForm<Form>(parent));
                }
            });
        }

        [Fact]
        public void EncryptData_gives_base64_that_decrypts_to_the_text_for_this_user()
        {
            // The round trip shows the format: Base64 of UTF-8 bytes protected for the current
            // user with no extra entropy.
            var encrypted = caldenex.other.EncryptData("secret text");
            var decrypted = ProtectedData.Unprotect(Convert.FromBase64String(encrypted), null, DataProtectionScope.CurrentUser);
            Assert.Equal("secret text", Encoding.UTF8.GetString(decrypted));
        }

        [Fact]
        public void Clip_RSet_and_LSet_cut_or_pad_to_the_length_given()
        {
            Assert.Equal("abc", caldenex.other.Clip("abcdef", 3));
            Assert.Equal("ab", caldenex.other.Clip("ab", 3));
            // Clip throws on null, while RSet treats null as empty and pads it to three spaces.
            Assert.Throws<NullReferenceException>(() => caldenex.other.Clip(null, 3));
            Assert.Equal("   ", SimulateVBPadding.RSet(null, 3));
            // RSet pads on the left and LSet on the right. Both cut a longer string to its first
            // characters, so abcdef at length 3 gives abc either way.
            Assert.Equal("  ab", SimulateVBPadding.RSet("ab", 4));
            Assert.Equal("ab  ", SimulateVBPadding.LSet("ab", 4));
            Assert.Equal("abc", SimulateVBPadding.RSet("abcdef", 3));
            Assert.Equal("abc", SimulateVBPadding.LSet("abcdef", 3));
        }

        [Fact]
        public void The_licence_key_dialog_returns_the_key_typed()
        {
            Ui.Run(() =>
            {
                using (var dialog = new LicenseKeyForm())
                {
                    // The answer is queued before ShowDialog, which blocks. It types two lines
                    // into the dialog's only text box and presses Ok, and the key comes back with
                    // its line break kept.
                    Ui.AnswerDialog("Ok", shown => Ui.All<TextBox>(shown).Single().Text = "KEY-123\r\nLINE 2");
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                    Assert.Equal("KEY-123\r\nLINE 2", dialog.LicenseKey);
                }
            });
        }
    }
}
