/*
 * Starts the synchronization application. Main checks that the settings ini file exists, then runs
 * InitParams, SetCompInfo and InitSyncSettings in that order; each fills static fields of
 * ClassPubVars that the later steps and the forms read. InitParams builds the SQL connection
 * string that SetCompInfo uses to load company data, the working year and month, and the passwords
 * from the Settings table. InitSyncSettings reads device, sync and email options and derives log
 * paths from the main folder that InitParams set. The StartMethod value then picks FormNotify, or
 * FormMain behind an admin password prompt when one is stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using System.Data;

namespace SyncWS
{
    /// <summary>
    /// Holds only static startup routines. Every result is written to ClassPubVars rather than
    /// returned, except the success flag of SetCompInfo.
    /// </summary>
    static class Program
    {

        /// <summary>
        /// Reads database, folder and project settings from the ini file into ClassPubVars and sets
        /// the working year and month to today, which SetCompInfo may later override. Any exception
        /// shows its message, opens the connection settings dialog and ends the process, so the
        /// later startup steps never run on a half-read state.
        /// </summary>
        public static void InitParams()
        {
            SlimIni.IniFile MyIni;
            try
            {
                MyIni = new SlimIni.IniFile(ClassPubVars.inifileSettings);
                ClassPubVars.ServerName = MyIni.IniReadValue("SqlServer", "ServerName");
                ClassPubVars.InstanceName = MyIni.IniReadValue("SqlServer", "SqlInstance");
                ClassPubVars.DataBaseName = MyIni.IniReadValue("DataBase", "DataBaseName");
                ClassPubVars.SqlUserName = MyIni.IniReadValue("SqlServer", "UserName");
                ClassPubVars.SqlPassword = MyIni.IniReadValue("SqlServer", "Password");

                ClassPubVars.MainFolder = MyIni.IniReadValue("Folders", "MainFolder");
                ClassPubVars.FilesFolder = MyIni.IniReadValue("Folders", "FilesFolder");
                ClassPubVars.DataBaseFolder = MyIni.IniReadValue("DataBase", "DataBaseFolder");
                ClassPubVars.ScanFolder = MyIni.IniReadValue("Folders", "ScanFolder");

                // An absent or unparsable value makes TryParse store 0, and the next line turns
                // that 0 into project 1.
                int.TryParse(MyIni.IniReadValue("Projects", "WorkProject"), out ClassPubVars.WorkProject);
                if (ClassPubVars.WorkProject == 0) ClassPubVars.WorkProject = 1;
                Boolean.TryParse(MyIni.IniReadValue("Projects", "ShowOnlyWorkProjectWorkers"), out ClassPubVars.ShowOnlyWorkProjectWorkers);
                // The connection string is built only when server, instance and database are all
                // non-empty; otherwise ConnStr keeps whatever value it already had.
                if (ClassPubVars.ServerName != "" && ClassPubVars.InstanceName != "" && ClassPubVars.DataBaseName != "")
                {
                    // For example, server PC1 and instance SQLEXPRESS give PC1\SQLEXPRESS.
                    ClassPubVars.SqlServerName = ClassPubVars.ServerName + "\\" + ClassPubVars.InstanceName;          
                        // With both user name and password empty, Windows integrated security is
                        // used; if either one is set, a SQL login with the quoted user and
                        // password is used.
                        if (ClassPubVars.SqlUserName == "" && ClassPubVars.SqlPassword == "")
                        {
                            ClassPubVars.ConnStr = "Server=" + ClassPubVars.SqlServerName + ";Integrated security=SSPI;DataBase=" + ClassPubVars.DataBaseName + ";";
                        }
                        else
                        { ClassPubVars.ConnStr = "Data Source = " + ClassPubVars.SqlServerName + "; Initial Catalog = " + ClassPubVars.DataBaseName + "; User Id ='" + ClassPubVars.SqlUserName + "'; Password ='" + ClassPubVars.SqlPassword + "';"; }
                }
                //גרסית המערכת
                ClassPubVars.AppVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

                // The default working period is the current year and month. SetCompInfo replaces
                // it only for non-NULL WorkYear and WorkMonth columns.
                ClassPubVars.GlobalYear = DateTime.Now.Year;
                ClassPubVars.GlobalMonth = DateTime.Now.Month;

            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message, "שליפת שם חברה", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // The dialog gets the same ini path that InitParams reads, and Environment.Exit
                // follows however the dialog closes.
                SlimSqlServerConnect.FormConnectSettings frm = new SlimSqlServerConnect.FormConnectSettings("WorkSchedule", System.Windows.Forms.Application.StartupPath, ClassPubVars.inifileSettings);
                frm.ShowDialog();
                Environment.Exit(0);
            }


        }

        /// <summary>
        /// Loads company details, the working period and both passwords from the Settings table
        /// using the ConnStr built by InitParams, and returns true only if at least one row was
        /// read. Each row overwrites the same fields, so with several rows the last one read wins.
        /// An empty table returns false, and so does any error, after a message box shows it.
        /// </summary>
        public static bool SetCompInfo()
        {
            bool res = false;
            SqlConnection conn = new SqlConnection(ClassPubVars.ConnStr);
            try
            {
                conn.Open();
                SqlDataReader ModulSettingsRead = null;
                SqlCommand cmd = new SqlCommand("select * from Settings", conn);
                ModulSettingsRead = cmd.ExecuteReader();
                if (ModulSettingsRead.HasRows)
                {
                    while (ModulSettingsRead.Read())
                    {
                        // An empty or unparsable CompType stores 0.
                        sbyte.TryParse(ModulSettingsRead["CompType"].ToString(), out ClassPubVars.CompType);                        
                        ClassPubVars.CompName = ModulSettingsRead["CompName"].ToString();
                        ClassPubVars.CompAddress = ModulSettingsRead["CompAddress"].ToString();
                        ClassPubVars.CompTel = ModulSettingsRead["CompTel"].ToString();
                        ClassPubVars.CompFax = ModulSettingsRead["CompFax"].ToString();                        
                        ClassPubVars.CompMail = ModulSettingsRead["CompMail"].ToString();
                        ClassPubVars.DocDownRem = ModulSettingsRead["DocDownRem"].ToString();

                        // A NULL column keeps the current-date default; a value that does not
                        // parse, including an empty one, makes TryParse store 0 here.
                        if (ModulSettingsRead["WorkYear"] != DBNull.Value) int.TryParse(ModulSettingsRead["WorkYear"].ToString(), out ClassPubVars.GlobalYear);
                        if (ModulSettingsRead["WorkMonth"] != DBNull.Value) int.TryParse(ModulSettingsRead["WorkMonth"].ToString(), out ClassPubVars.GlobalMonth);
                        //סיסמת מנהל
                        if (ModulSettingsRead["AdminPassword"] != null) ClassPubVars.AdminPassword = ModulSettingsRead["AdminPassword"].ToString();
                        //סיסמת עורך נוכחות
                        if (ModulSettingsRead["AttEditPassword"] != null) ClassPubVars.AttEditPassword = ModulSettingsRead["AttEditPassword"].ToString();                        
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "שגיאת התחברות לבסיס נתונים", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            finally
            {
                // The connection is closed here on both the success and the error path, but only
                // when Open had succeeded.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            return res;
        }

        /// <summary>
        /// Reads device, sync, application and email options from the ini file. Most keys overwrite
        /// their ClassPubVars field only when the value read is non-empty, so the field keeps the
        /// value it already holds. The Technology, ConnectionType and email keys are assigned
        /// unconditionally.
        /// </summary>
        public static void InitSyncSettings()
        {
            // Read Device Settings from Config File  ********
            SlimIni.IniFile MyIni = new SlimIni.IniFile(ClassPubVars.inifileSettings);
            string items = "";
            items = MyIni.IniReadValue("ATTENDANCE_DEVICE", "Technology");
            // There is no empty check here, so a missing or non-numeric value stores 0.
            byte.TryParse(items, out ClassPubVars.TechnologyKind);
            items = MyIni.IniReadValue("ATTENDANCE_DEVICE", "ConnectionType");
            ClassPubVars.DeviceConnectionType = items;
            items = MyIni.IniReadValue("RFID", "PortName");
            if (items != "") ClassPubVars.ComPortName = items;
            items = MyIni.IniReadValue("RFID", "BaudRate");
            // A non-empty but non-numeric value still overwrites the field, since TryParse stores
            // 0 on failure.
            if (items != "") int.TryParse(items, out ClassPubVars.BaudRate);
            items = MyIni.IniReadValue("RFID", "DataBits");
            if (items != "") byte.TryParse(items, out ClassPubVars.DataBits);
            items = MyIni.IniReadValue("TCPIP", "IPAddress");
            if (items != "") ClassPubVars.IPAddress = items;
            items = MyIni.IniReadValue("TCPIP", "PortNumber");
            if (items != "") ClassPubVars.PortNumber = items;
            items = MyIni.IniReadValue("SYNC_SETTINGS", "AutoSync");
            if (items != "") Boolean.TryParse(items, out ClassPubVars.AllowAutoSync);
            items = MyIni.IniReadValue("SYNC_SETTINGS", "SyncMinutes");
            if (items != "") int.TryParse(items, out ClassPubVars.SyncMinutes);
            items = MyIni.IniReadValue("SYNC_SETTINGS", "SyncMethod");
            if (items != "") sbyte.TryParse(items, out ClassPubVars.SyncMethod);
            items = MyIni.IniReadValue("SYNC_SETTINGS", "DelAfterSync");
            if (items != "") Boolean.TryParse(MyIni.IniReadValue("SYNC_SETTINGS", "DelAfterSync"), out ClassPubVars.DelAfterSync);
            items = MyIni.IniReadValue("SYNC_SETTINGS", "ReadWriteOption");
            if (items != "") byte.TryParse(MyIni.IniReadValue("SYNC_SETTINGS", "ReadWriteOption"), out ClassPubVars.ReadWriteOption);
            //Start Method
            items = MyIni.IniReadValue("APP", "StartMethod");
            if (items != "") ClassPubVars.AppStartMethod = items;

            // Depends on MainFolder set by InitParams, so this method must run after it. For
            // example, MainFolder D:\Data gives D:\Data\LogEntrance and
            // D:\Data\LogEntrance\AllAttLog.txt.
            ClassPubVars.LogEntrance = ClassPubVars.MainFolder + @"\LogEntrance";
            ClassPubVars.AllAttLog = ClassPubVars.LogEntrance + @"\AllAttLog.txt";
      
            // EMail Settings
            Boolean.TryParse(MyIni.IniReadValue("ATT_NOTIFY", "SendNewLogsToEmail"), out ClassPubVars.SendNewLogsToEmail);

            ClassPubVars.Email_SmtpServerName = MyIni.IniReadValue("EMAIL_SETTINGS", "SmtpServerName");
            // A missing or invalid port stores 0.
            int.TryParse(MyIni.IniReadValue("EMAIL_SETTINGS", "PortNumber"), out ClassPubVars.Email_PortNumber);
            ClassPubVars.Email_EmailAddress = MyIni.IniReadValue("EMAIL_SETTINGS", "EmailAddress");
            ClassPubVars.Email_UserName = MyIni.IniReadValue("EMAIL_SETTINGS", "UserName");
            ClassPubVars.Email_UserPass = MyIni.IniReadValue("EMAIL_SETTINGS", "UserPass");
            Boolean.TryParse(MyIni.IniReadValue("EMAIL_SETTINGS", "RequireSSL"), out ClassPubVars.Email_RequireSSL);
            ClassPubVars.Email_Signature = MyIni.IniReadValue("EMAIL_SETTINGS", "Signature");
            ClassPubVars.Email_MailToSendTo = MyIni.IniReadValue("EMAIL_SETTINGS", "MailToSendTo");


        }



        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Without the ini file none of the settings can be read, so the else branch shows the
            // connection settings dialog instead.
            if (File.Exists(ClassPubVars.inifileSettings))
            {
                InitParams();
                // The returned flag is not checked, so startup continues with whatever company
                // values ClassPubVars already held if the database could not be read.
                SetCompInfo();
                InitSyncSettings();
                // Both calls come before either Application.Run below.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                //---התחלת תוכנת הסנכרון---                
                if (ClassPubVars.AppStartMethod == "MainNotify")
                {
                    // A StartMethod of MainNotify runs FormNotify with no password check, and
                    // MainForm runs FormMain. Any other value, including an empty one, leaves Main
                    // without showing a form.
                    ClassPubVars.MainFormNotify = new FormNotify();
                    Application.Run(ClassPubVars.MainFormNotify);
                }
                else if (ClassPubVars.AppStartMethod == "MainForm")
                {
                    //*** בדיקת סיקיות****                          
                    if (ClassPubVars.AdminPassword.Trim() != "")
                    {
                        // A non-blank admin password, after trimming, gates FormMain. Any dialog
                        // result other than OK returns from Main, ending the application before
                        // the form is created.
                        FormProgrammerPass FormPass = new FormProgrammerPass(ClassPubVars.AdminPassword, "סיסמת מנהל");
                        FormPass.ShowDialog();
                        if (FormPass.DialogResult != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    ClassPubVars.MainForm = new FormMain();
                    Application.Run(ClassPubVars.MainForm);
                }
            }
            else
            {
                // No message loop has started on this path, so once the dialog closes Main returns
                // and the process ends.
                SlimSqlServerConnect.FormConnectSettings frm = new SlimSqlServerConnect.FormConnectSettings("WorkSchedule", System.Windows.Forms.Application.StartupPath, ClassPubVars.inifileSettings);
                frm.ShowDialog();

                Application.Exit();
            }

            
        }
    }
}
