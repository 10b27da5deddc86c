/*
 * Dialog whose OK and Cancel buttons set its DialogResult; LicenseKey reads and writes the text
 * box directly.
 */
using System.Windows.Forms;

namespace NewProject
{
    public partial class LicenseKeyForm : Form
    {
        public LicenseKeyForm()
        {
            InitializeComponent();
        }

        public string LicenseKey { get { return editLicenseKey.Text; } set { editLicenseKey.Text = value; } }
    }
}
