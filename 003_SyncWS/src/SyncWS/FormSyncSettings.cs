/*
 * Lists the settings file's keys in a three-column grid and saves them on request. The constructor
 * reads every key in Keys through MyIni. buttonOK_Click writes every row back, changed or not, and
 * then sets DialogResult to OK. The cancel button writes nothing.
 */
using System;
using System.Windows.Forms;
using SlimIni;

namespace SyncWS
{
    /// <summary>
    /// Edits the keys of the settings file that Program.InitSyncSettings reads, one grid row each.
    /// </summary>
    public partial class FormSyncSettings : Form
    {
        /// <summary>
        /// Each entry is "Section/Key", and the constructor splits it at the slash into the section
        /// and key columns.
        /// </summary>
        static readonly string[] Keys = {
            "ATTENDANCE_DEVICE/Technology", "ATTENDANCE_DEVICE/ConnectionType", "RFID/PortName", "RFID/BaudRate", "RFID/DataBits",
            "TCPIP/IPAddress", "TCPIP/PortNumber", "SYNC_SETTINGS/AutoSync", "SYNC_SETTINGS/SyncMinutes", "SYNC_SETTINGS/SyncMethod",
            "SYNC_SETTINGS/DelAfterSync", "SYNC_SETTINGS/ReadWriteOption", "APP/StartMethod", "ATT_NOTIFY/SendNewLogsToEmail",
            "EMAIL_SETTINGS/SmtpServerName", "EMAIL_SETTINGS/PortNumber", "EMAIL_SETTINGS/EmailAddress", "EMAIL_SETTINGS/UserName",
            "EMAIL_SETTINGS/UserPass", "EMAIL_SETTINGS/RequireSSL", "EMAIL_SETTINGS/Signature", "EMAIL_SETTINGS/MailToSendTo" };
        IniFile MyIni = new IniFile(ClassPubVars.inifileSettings);

        public FormSyncSettings()
        {
            InitializeComponent();
            dataGridView1.Columns.Add("Section", "פרק");
            dataGridView1.Columns.Add("Key", "הגדרה");
            dataGridView1.Columns.Add("Value", "ערך");
            // Only the value column can be edited, so each row still names the key it was read
            // from when it is written back.
            dataGridView1.Columns[0].ReadOnly = dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[2].Width = 200;
            foreach (string Key in Keys)
            {
                string[] Parts = Key.Split('/');
                dataGridView1.Rows.Add(Parts[0], Parts[1], MyIni.IniReadValue(Parts[0], Parts[1]));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in dataGridView1.Rows)
            {
                // Convert.ToString turns a value cell emptied to null into an empty string, where
                // calling ToString on it would throw.
                MyIni.IniWriteValue(Row.Cells[0].Value.ToString(), Row.Cells[1].Value.ToString(), Convert.ToString(Row.Cells[2].Value));
            }
            DialogResult = DialogResult.OK;
        }
    }
}
