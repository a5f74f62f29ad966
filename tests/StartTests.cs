/*
 * Follows the start-up path: Program.InitParams builds the connection string and work project from
 * WS_Settings.ini, InitSyncSettings fills the sync, clock and mail settings, and SetCompInfo reads
 * the company row. The settings forms are checked by saving through them and reading back with the
 * same Program calls. This means whatever a form saves must be what start-up expects.
 */
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using SlimIni;
using SlimSqlServerConnect;
using SyncWS;
using Xunit;

public class StartTests
{
    [Fact]
    public void InitParamsBuildsWindowsOrSqlLoginConnectionAndDefaultsTheProjectToOne()
    {
        IniFile Ini = TestSettings.NewFolder();
        Ini.IniWriteValue("SqlServer", "ServerName", "PC1");
        Ini.IniWriteValue("SqlServer", "SqlInstance", "SQLEXPRESS");
        Ini.IniWriteValue("DataBase", "DataBaseName", "WS");
        // With no UserName, the string uses Windows integrated security with the instance after
        // the server, and a missing WorkProject key falls back to 1.
        Program.InitParams();
        Assert.Equal("Server=PC1\\SQLEXPRESS;Integrated security=SSPI;DataBase=WS;", ClassPubVars.ConnStr);
        Assert.Equal(1, ClassPubVars.WorkProject);

        // Once UserName is set, the SQL login form is built instead; Password was never written,
        // so it appears empty between quotes.
        Ini.IniWriteValue("SqlServer", "UserName", "sa");
        Ini.IniWriteValue("Projects", "WorkProject", "3");
        Program.InitParams();
        Assert.Equal("Data Source = PC1\\SQLEXPRESS; Initial Catalog = WS; User Id ='sa'; Password ='';", ClassPubVars.ConnStr);
        Assert.Equal(3, ClassPubVars.WorkProject);
    }

    [Fact]
    public void InitSyncSettingsKeepsDefaultsForEmptyKeys()
    {
        IniFile Ini = TestSettings.NewFolder();
        ClassPubVars.IPAddress = "192.168.1.201";
        ClassPubVars.DelAfterSync = true;
        // An empty IPAddress value counts as absent, so the preset address stays; DelAfterSync has
        // no key at all and keeps its preset true.
        Ini.IniWriteValue("TCPIP", "IPAddress", "");
        Ini.IniWriteValue("SYNC_SETTINGS", "SyncMinutes", "5");
        Ini.IniWriteValue("Folders", "MainFolder", "C:\\WS");
        // InitParams runs first, in the same order start-up uses.
        Program.InitParams();
        Program.InitSyncSettings();
        Assert.Equal("192.168.1.201", ClassPubVars.IPAddress);
        Assert.True(ClassPubVars.DelAfterSync);
        Assert.Equal(5, ClassPubVars.SyncMinutes);
        // The log path is MainFolder joined with LogEntrance\AllAttLog.txt.
        Assert.Equal("C:\\WS\\LogEntrance\\AllAttLog.txt", ClassPubVars.AllAttLog);
    }

    [Fact]
    public void SetCompInfoReadsTheSettingsTable()
    {
        TestSettings.NewDatabase(true, "insert into Settings (CompName,WorkYear,AdminPassword,AttEditPassword) values ('Slim Ltd',2025,'adm','att')");
        // Returns true once the Settings row is read; WorkYear goes into GlobalYear.
        Assert.True(Program.SetCompInfo());
        Assert.Equal("Slim Ltd", ClassPubVars.CompName);
        Assert.Equal(2025, ClassPubVars.GlobalYear);
        Assert.Equal("adm", ClassPubVars.AdminPassword);
        Assert.Equal("att", ClassPubVars.AttEditPassword);
    }

    [Fact]
    public void ConnectSettingsSaveWritesWhatInitParamsReadsAndCancelWritesNothing()
    {
        TestSettings.NewFolder();
        FormConnectSettings Frm = new FormConnectSettings("WorkSchedule", TestSettings.Folder, ClassPubVars.inifileSettings);
        // Closing without Save writes no settings file at all.
        Frm.Close();
        Assert.False(File.Exists(ClassPubVars.inifileSettings));

        Frm = new FormConnectSettings("WorkSchedule", TestSettings.Folder, ClassPubVars.inifileSettings);
        // The field order is server, instance, user name, password, database, as the connection
        // string built below shows.
        TextBox[] Fields = (TextBox[])TestSettings.Field(Frm, "Fields");
        Fields[0].Text = "127.0.0.1";
        Fields[1].Text = "TEST";
        Fields[2].Text = "sa";
        Fields[3].Text = "pw";
        Fields[4].Text = "WS";
        TestSettings.Click(Frm, "buttonSave_Click");
        // Save returns OK and stores the values under the keys InitParams reads.
        Assert.Equal(DialogResult.OK, Frm.DialogResult);
        Program.InitParams();
        Assert.Equal("Data Source = 127.0.0.1\\TEST; Initial Catalog = WS; User Id ='sa'; Password ='pw';", ClassPubVars.ConnStr);
    }

    [Fact]
    public void SyncSettingsRoundTripThroughInitSyncSettings()
    {
        IniFile Ini = TestSettings.NewFolder();
        Ini.IniWriteValue("TCPIP", "PortNumber", "4371");
        FormSyncSettings Frm = new FormSyncSettings();
        DataGridView Grid = (DataGridView)TestSettings.Field(Frm, "dataGridView1");
        // Each grid row holds section, key and value. A value already in the file shows in its
        // cell, and the edited cells are what OK writes back.
        foreach (DataGridViewRow Row in Grid.Rows)
        {
            string Key = Row.Cells[0].Value + "/" + Row.Cells[1].Value;
            if (Key == "TCPIP/PortNumber") Assert.Equal("4371", Row.Cells[2].Value);
            if (Key == "TCPIP/IPAddress") Row.Cells[2].Value = "127.0.0.2";
            if (Key == "SYNC_SETTINGS/ReadWriteOption") Row.Cells[2].Value = "3";
            if (Key == "EMAIL_SETTINGS/MailToSendTo") Row.Cells[2].Value = "boss@example.com";
        }
        TestSettings.Click(Frm, "buttonOK_Click");
        Assert.Equal(DialogResult.OK, Frm.DialogResult);
        Program.InitSyncSettings();
        Assert.Equal("127.0.0.2", ClassPubVars.IPAddress);
        Assert.Equal("4371", ClassPubVars.PortNumber);
        // ReadWriteOption is parsed to a number, while PortNumber stays text.
        Assert.Equal(3, ClassPubVars.ReadWriteOption);
        Assert.Equal("boss@example.com", ClassPubVars.Email_MailToSendTo);
    }

    [Fact]
    public void ProgrammerPassClosesOnlyOnTheRightPassword()
    {
        FormProgrammerPass Frm = new FormProgrammerPass("secret", "סיסמת מנהל");
        Frm.Show();
        ((TextBox)TestSettings.Field(Frm, "textBoxPass")).Text = "wrong";
        // A wrong password leaves DialogResult at None and shows the warning label; only the right
        // one sets OK.
        TestSettings.Click(Frm, "buttonOK_Click");
        Assert.Equal(DialogResult.None, Frm.DialogResult);
        Assert.True(((Label)TestSettings.Field(Frm, "labelWrong")).Visible);
        ((TextBox)TestSettings.Field(Frm, "textBoxPass")).Text = "secret";
        TestSettings.Click(Frm, "buttonOK_Click");
        Assert.Equal(DialogResult.OK, Frm.DialogResult);
        Frm.Dispose();
    }
}
