/*
 * Main window; its constructor only builds the controls defined in InitializeComponent.
 */
using System.Windows.Forms;

namespace SyncWS
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
        }
    }
}
