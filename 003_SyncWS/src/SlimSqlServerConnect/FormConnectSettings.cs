/*
 * The Keys table drives the whole dialog: row i is a (section, key) pair that becomes label i and
 * text box Fields[i]. The constructor fills each box from the ini file, and Save writes every box
 * back under the same pair in the same order.
 */
using System;
using System.Windows.Forms;
using SlimIni;

namespace SlimSqlServerConnect
{
    /// <summary>
    /// The database connection dialog: a field for every key of the settings file that the
    /// program's start reads. Save writes them all (creating the file) and closes with OK.
    /// </summary>
    public partial class FormConnectSettings : Form
    {
        /// <summary>
        /// Each row is {section, key}. Adding a row adds a label and a field by itself, since
        /// Fields is sized from the table's row count.
        /// </summary>
        private static readonly string[,] Keys = {
            { "SqlServer", "ServerName" }, { "SqlServer", "SqlInstance" }, { "SqlServer", "UserName" }, { "SqlServer", "Password" },
            { "DataBase", "DataBaseName" }, { "DataBase", "DataBaseFolder" },
            { "Folders", "MainFolder" }, { "Folders", "FilesFolder" }, { "Folders", "ScanFolder" },
            { "Projects", "WorkProject" }, { "Projects", "ShowOnlyWorkProjectWorkers" } };
        private IniFile MyIni;
        private TextBox[] Fields = new TextBox[Keys.GetLength(0)];

        public FormConnectSettings(string AppName, string StartupPath, string IniFileName)
        {
            InitializeComponent();
            Text = AppName + " - " + Text;
            MyIni = new IniFile(IniFileName);
            for (int i = 0; i < Fields.Length; i++)
            {
                // The label goes in column 0 and the text box in column 1 of the same row i.
                tableLayoutPanel1.Controls.Add(new Label { Text = Keys[i, 0] + " / " + Keys[i, 1], AutoSize = true }, 0, i);
                Fields[i] = new TextBox { Text = MyIni.IniReadValue(Keys[i, 0], Keys[i, 1]), Width = 250 };
                // Only the Password key is masked; the others show their values as plain text.
                if (Keys[i, 1] == "Password") Fields[i].PasswordChar = '*';
                tableLayoutPanel1.Controls.Add(Fields[i], 1, i);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Fields.Length; i++) MyIni.IniWriteValue(Keys[i, 0], Keys[i, 1], Fields[i].Text);
            DialogResult = DialogResult.OK;
        }
    }
}
