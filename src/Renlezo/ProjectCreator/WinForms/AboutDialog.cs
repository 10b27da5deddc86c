/*
 * Fills the about dialog's labels from product details when it is constructed, and opens the mail
 * client when the email link is clicked.
 */
#region

using System;
using System.Diagnostics;
using System.Windows.Forms;
using Renlezo.Util;
using DevExpress.Utils;

#endregion

namespace Renlezo.ProjectCreator.WinForms
{
    /// <summary>
    ///     Summary description for AboutDialog.
    /// </summary>
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();

            Text = $"About {ProductVersionHelper.NameWithShortVersion}";
            labelProductName.Text = ProductVersionHelper.Name;
            labelVersion.Text = $@"Version {ProductVersionHelper.LongVersion}";
            labelCopyright.Text = $@"Copyright (c) {DateTime.Today.Year} RenleZo Pty Ltd";
            labelWebsite.Text = ProductVersionHelper.Website;
            labelEmail.Text = ProductVersionHelper.Email;
        }

        private void labelEmail_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            ShellOpener.Open("mailto:" + ProductVersionHelper.Email);
        }
    }
}
