using System;
using System.Windows.Forms;

namespace SyncWS
{
    /// <summary>
    /// Asks for a password: OK closes with DialogResult.OK only when the text equals it; a wrong
    /// one is said and the dialog stays.
    /// </summary>
    public partial class FormProgrammerPass : Form
    {
        string Password;

        public FormProgrammerPass(string password, string caption)
        {
            InitializeComponent();
            Password = password;
            Text = caption;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxPass.Text == Password)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                labelWrong.Visible = true;
                textBoxPass.SelectAll();
            }
        }
    }
}
