/*
 * Checks three things: how the licence state responds to a missing, well-formed or invalid licence
 * file; how the version service is called and its JSON answer read; and when the main menu offers
 * a download for a given version description. The first and last tests run inside Ui.Run, which
 * gives each one an STA thread and an empty settings folder. The middle test answers the version
 * request itself, using an HttpListener on localhost.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Renlezo.ProjectCreator.WinForms.Util;
using Renlezo.ProjectCreator.WinForms.Views;
using Renlezo.Util;
using Xunit;

namespace ProjectCreator.Tests
{
    public class LicenseAndVersionTests
    {
        [Fact]
        public void The_program_stays_an_expired_trial_with_no_licence_a_licence_file_or_a_file_that_is_none()
        {
            Ui.Run(() =>
            {
                // Built with two nulls; the local function reloads before each check, so every
                // assertion sees the licence file as it is at that moment.
                var checker = new LicenseChecker(null, null);
                void AssertExpiredTrial()
                {
                    // Without this reload the checker would still report the state it read before
                    // the file was written or changed.
                    checker.ReloadLicense();
                    Assert.True(checker.IsTrial);
                    Assert.True(checker.IsExpired);
                    Assert.False(checker.IsLicensed);
                }

                AssertExpiredTrial();
                // WriteAllText needs the folder to exist, and nothing in the test has created it
                // yet.
                Directory.CreateDirectory(Path.GetDirectoryName(LicenseChecker.UserLicenseFilename));
                // A well-formed licence document is still reported as an expired trial, which the
                // next assertion checks.
                File.WriteAllText(LicenseChecker.UserLicenseFilename,
                    "<License><Id>5b1e2f4a-8c3d-4e5f-9a6b-7c8d9e0f1a2b</Id><Type>Standard</Type><Expiration>2099-01-01</Expiration></License>");
                AssertExpiredTrial();
                // Text that is not XML must not make ReloadLicense throw, and it leaves the same
                // expired-trial state.
                File.WriteAllText(LicenseChecker.UserLicenseFilename, "not a licence");
                AssertExpiredTrial();
            });
        }

        [Fact]
        public async Task The_version_service_is_asked_with_the_extra_data_and_its_answer_read()
        {
            using (var listener = new HttpListener())
            {
                // Start throws if port 18085 is already in use. The assertions below show that
                // GetLatestVersionAsync requests this prefix.
                listener.Prefixes.Add("http://localhost:18085/");
                listener.Start();
                // The wait for a request begins before the client call. The continuation writes
                // the JSON reply and then returns the requested Url, which the test checks
                // afterwards.
                var answer = listener.GetContextAsync().ContinueWith(t =>
                {
                    var context = t.Result;
                    var body = Encoding.UTF8.GetBytes("{ \"VersionNumber\": \"2.0.0.0\", \"ReleaseNotes\": \"Notes\", \"Url\": \"https://example.com/get\" }");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                    return context.Request.Url;
                });

                // The values contain a space and an ampersand, so the test can check the encoding:
                // "L 1" becomes L%201 and "I&2" becomes I%262, which stops the ampersand from
                // being read as a pair separator.
                var version = await BackgroundVersionChecker.GetLatestVersionAsync(new Dictionary<string, string> { { "license-id", "L 1" }, { "install-id", "I&2" } });

                var asked = await answer;
                Assert.Equal("/version.json", asked.AbsolutePath);
                // The pairs appear in the order they were added to the dictionary.
                Assert.Equal("?license-id=L%201&install-id=I%262", asked.Query);
                Assert.Equal(new[] { "2.0.0.0", "Notes", "https://example.com/get" }, new[] { version.VersionNumber, version.ReleaseNotes, version.Url });
            }
            // By this point the listener is disposed, and no extra data is passed; the call then
            // yields null instead of throwing.
            Assert.Null(await BackgroundVersionChecker.GetLatestVersionAsync(new Dictionary<string, string>()));
        }

        [Fact]
        public void Another_version_asks_to_download_and_the_running_one_does_not()
        {
            Ui.Run(() =>
            {
                using (var form = Ui.OpenMainForm())
                {
                    var menu = (MainMenuScreen)Ui.ShownDocument(form);
                    // ProcessVersionCheck is private, so reflection calls it directly with
                    // prepared descriptions.
                    var process = typeof(MainMenuScreen).GetMethod("ProcessVersionCheck", BindingFlags.NonPublic | BindingFlags.Instance);
                    var asked = new List<string>();
                    // This sets up a timer that records the title of the next modal dialog and
                    // then clicks its "Not now" button, so Invoke returns even if a dialog opens.
                    Ui.AnswerDialog("Not now", dialog => asked.Add(dialog.Text));
                    // This description carries the running product's own version.
                    process.Invoke(menu, new object[] { new VersionDescription { VersionNumber = ProductVersionHelper.LongVersion } });
                    process.Invoke(menu, new object[] { new VersionDescription { VersionNumber = "9.9.9.9", Url = "https://example.com" } });
                    Assert.Equal(new[] { "New Version available" }, asked);
                }
            });
        }
    }
}
