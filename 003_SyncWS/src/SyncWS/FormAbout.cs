/*
 * Fills the about box labels after InitializeComponent has created them, with the product name,
 * the version after a fixed prefix, and ClassPubVars.CompName.
 */
using System.Windows.Forms;

namespace SyncWS
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            labelName.Text = Application.ProductName;
            labelVersion.Text = "גרסה " + ClassPubVars.AppVersion;
            labelCompany.Text = ClassPubVars.CompName;
        }
    }
}
