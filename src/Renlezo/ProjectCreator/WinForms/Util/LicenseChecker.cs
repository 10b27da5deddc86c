/*
 * Decides whether the application runs under a valid license and, when it does not, asks the user
 * to buy one. The nested LicenseInfo loads a signed license, verifies its signature against an
 * embedded public key and reduces it to trial and expiry facts. Reload prefers a user license file
 * in the settings folder, then a license embedded in resources, and otherwise falls back to an
 * expired trial. CheckNow reloads on every call and shows the purchase question only when the
 * chosen license is expired.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Renlezo.ProjectCreator.WinForms.Util;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace Renlezo.ProjectCreator.WinForms.Util
{
  internal class LicenseChecker
  {
    public static string PurchaseUrl = "https://purchase.example/buynow";

    private readonly IApp app;
    private readonly SynchronizationContext ui;

    #region Properties
    public static string UserLicenseFilename => Path.Combine(MainApplication.AppSettingsFolder, "userlicense.lic");

    /// <summary>
    /// The ?? fallbacks treat a missing license as an expired, unlicensed trial.
    /// </summary>
    internal string Id => license?.Id.ToString();
    internal DateTime? Expiry => license?.Expiry;
    internal bool IsTrial => license?.IsTrial ?? true;
    internal bool IsExpired => license?.IsExpired ?? true;
    internal bool IsLicensed => license?.IsLicensed ?? false;

    /// <summary>
    /// Starts as the default LicenseInfo, which counts as expired until ReloadLicense replaces it.
    /// </summary>
    private LicenseInfo license = new LicenseInfo();

    #endregion

    public LicenseChecker(SynchronizationContext ui, IApp app)
    {
      this.ui = ui;
      this.app = app;
    }

    internal void CheckNow(IWin32Window owner)
    {
      ReloadLicense();

      if(license.IsExpired)
      {
        // owner may be null, in which case the active form is used instead.
        var result = DialogBoxExtended.AskQuestion(owner ?? Form.ActiveForm, "Like BitFiles?",
          "Support development of your SolidWorks tools",
          "You've been using BitFiles for a while, would you like to buy a license and not see this screen any more?",
          "Buy now", "I'll do it later");
        if (result == Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.Yes)
        {
          ShowPurchasePage();
        }
      }
    }

    private static void ShowPurchasePage()
    {
      Renlezo.Util.ShellOpener.Open(PurchaseUrl);
    }

    private class LicenseInfo
    {
      private Portable.Licensing.License license;

      public bool IsTrial { get; private set;  }
      public DateTime? Expiry { get; private set; }
      /// <summary>
      /// Only trials expire. A trial expiring tomorrow is not expired, while the default one, with
      /// Expiry at today's midnight, is expired at any time after midnight.
      /// </summary>
      public bool IsExpired => IsTrial && DateTime.Now > (Expiry ?? DateTime.Today);
      /// <summary>
      /// True for any full license, and for a trial that has not yet expired.
      /// </summary>
      public bool IsLicensed => !IsTrial || !IsExpired;
      public bool IsFullyLicensed => !IsTrial;
      public Guid Id => license?.Id ?? Guid.Empty;

      public LicenseInfo()
      {
        IsTrial = true;
        Expiry = DateTime.Today;
      }

      /// <summary>
      /// A bad signature, or any exception during verification, leaves the info as an expired trial
      /// instead of throwing.
      /// </summary>
      public LicenseInfo(Portable.Licensing.License license)
      {
        this.license = license;

        try
        {
          if(this.license.VerifySignature(PublicKey))
          {
            IsTrial = this.license.Type == Portable.Licensing.LicenseType.Trial;
            // Only trials carry an expiry; full licenses get null, which IsExpired never reads
            // because IsTrial is false.
            Expiry = this.license.Type == Portable.Licensing.LicenseType.Trial ? (DateTime?)this.license.Expiration : null;
          }
          else
          {
            SetInvalid();
          }
        }
        catch
        {
          SetInvalid();
        }
      }

      private void SetInvalid()
      {
        IsTrial = true;
        Expiry = DateTime.Today;
      }

      static string PublicKey = "MIIBKjCB4wYHKoZIzj0CATCB1wIBATAsBgcqhkjOPQEBAiEA/////wAAAAEAAAAAAAAAAAAAAAD///////////////8wWwQg/////wAAAAEAAAAAAAAAAAAAAAD///////////////wEIFrGNdiqOpPns+u9VXaYhrxlHQawzFOw9jvOPD4n0mBLAxUAxJ02CIbnBJNqZnjhE50mt4GffpAEIQNrF9Hy4SxCR/i85uVjpEDydwN9gS3rM6D0oTlF2JjClgIhAP////8AAAAA//////////+85vqtpxeehPO5ysL8YyVRAgEBA0IABFDi8zjJZmjnzcZkLLKGjh+9H2vv4w76ZRaiXriaZdfz5e8xiwksPsQjDJBLUCbDDHTs/0k4PnrxW+kyDE+H91Q=";

      internal static LicenseInfo Reload()
      {
        var userLicense = LoadFromFile(UserLicenseFilename);
        var defaultLicense     = LoadFromString(NewProject.Properties.Resources.defaultlicense  );

        // Expired candidates, including those with invalid signatures, are skipped, so a valid
        // user license wins over the built-in one.
        if(userLicense != null && !userLicense.IsExpired)
        {
          return userLicense;
        }
        if(defaultLicense != null && !defaultLicense.IsExpired)
        {
          return defaultLicense;
        }

        return new LicenseInfo();
      }

      private static LicenseInfo LoadFromString(string text)
      {
        try
        {
          // Parse errors give null, which Reload treats the same as a missing license.
          return new LicenseInfo(Portable.Licensing.License.Load(new StringReader(text)));
        }
        catch
        {
          return null;
        }
      }

      private static LicenseInfo LoadFromFile(string path)
      {
        try
        {
          // A missing or unreadable file also yields null.
          return LoadFromString(File.ReadAllText(path, System.Text.Encoding.UTF8));
        }
        catch
        {
          return null;
        }
      }
    }

    public void ReloadLicense()
    {
      license = LicenseInfo.Reload();
    }
  }
}
