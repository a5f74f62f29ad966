/*
 * Exercises the tray window FormNotify, which counts down to each sync of clock records, toggles
 * automatic sync and reports workers with no scheduled work. It also covers FormMissedLogOut,
 * which lists past days missing an entry or exit. Handlers run by reflection through TestSettings
 * on a fresh database, and the ClassPubVars fields set before each step decide what the window
 * does.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SlimMath;
using SyncWS;
using Xunit;

public class NotifyTests
{
    /// <summary>
    /// Turns a day offset from today into the SQL date text the program itself uses, so inserted
    /// rows match the dates the code queries.
    /// </summary>
    static string Day(int offset)
    {
        return new ClassDates().ConvertDateToSqlDate(DateTime.Today.AddDays(offset));
    }

    [Fact]
    public void TimerTickCountsDownAndSyncsAsReadWriteOptionSays()
    {
        TestSettings.NewDatabase(true, "insert into Workers (WorkerNum,StatusCode) values (7,0)");
        string Clock = Path.Combine(TestSettings.Folder, "clock.txt");
        // One clock record for worker 7 at 08:00 today; ZKEM_CLOCK_FILE tells the clock reader
        // where to find it.
        File.WriteAllText(Clock, "7 " + Day(0) + " 08:00:00 1 0\n");
        Environment.SetEnvironmentVariable("ZKEM_CLOCK_FILE", Clock);
        ClassPubVars.SyncMinutes = 2;
        ClassPubVars.AllowAutoSync = false;
        FormNotify Frm = new FormNotify();

        // With SyncMinutes 2, the first tick loads the countdown with 2 * 60 = 120 seconds.
        // AllowAutoSync is off, so nothing syncs and no Sync.ini is written.
        TestSettings.Click(Frm, "timerSyncAttToDb_Tick");
        Assert.Equal(120, TestSettings.Field(Frm, "SyncSecToStart"));
        Assert.False(File.Exists(ClassPubVars.iniSyncFile));
        // Each later tick takes one second off the countdown.
        TestSettings.Click(Frm, "timerSyncAttToDb_Tick");
        Assert.Equal(119, TestSettings.Field(Frm, "SyncSecToStart"));

        ClassPubVars.AllowAutoSync = true;
        ClassPubVars.DelAfterSync = false;
        ClassPubVars.ReadWriteOption = 2;
        // Forcing the countdown to zero makes the next tick sync at once.
        TestSettings.SetField(Frm, "SyncSecToStart", 0);
        TestSettings.Click(Frm, "timerSyncAttToDb_Tick");
        // With ReadWriteOption 2 the record goes only to the attendance log file, and
        // WorkSched_Hours stays empty.
        Assert.Single(File.ReadAllLines(ClassPubVars.AttLogFile));
        Assert.Empty(TestSettings.Query("select * from WorkSched_Hours").Rows);

        ClassPubVars.ReadWriteOption = 3;
        TestSettings.SetField(Frm, "SyncSecToStart", 0);
        TestSettings.Click(Frm, "timerSyncAttToDb_Tick");
        // ReadWriteOption 3 also writes the record into WorkSched_Hours, and after a sync the
        // countdown is reloaded to 120.
        Assert.Single(TestSettings.Query("select * from WorkSched_Hours").Rows);
        Assert.Equal(120, TestSettings.Field(Frm, "SyncSecToStart"));
        Frm.Dispose();
    }

    [Fact]
    public void SyncToggleSwitchesAutoSyncAndTheTrayText()
    {
        TestSettings.NewFolder();
        ClassPubVars.CompName = "Slim";
        ClassPubVars.AllowAutoSync = false;
        FormNotify Frm = new FormNotify();
        NotifyIcon Icon = (NotifyIcon)TestSettings.Field(Frm, "notifyIcon1");
        // Each click flips AllowAutoSync, and the tray tip shows the company name in parentheses
        // followed by text for the new state.
        TestSettings.Click(Frm, "ToolStripMenuItemDoSync_Click");
        Assert.True(ClassPubVars.AllowAutoSync);
        Assert.Contains("(Slim) פעיל כל", Icon.Text);
        TestSettings.Click(Frm, "ToolStripMenuItemDoSync_Click");
        Assert.False(ClassPubVars.AllowAutoSync);
        Assert.Contains("(Slim) לא פעיל", Icon.Text);
        Frm.Dispose();
    }

    [Fact]
    public void ReportListsActiveWorkersWithNoScheduledWorkPerDay()
    {
        // Workers 1 and 2 are active, and worker 3 has StatusCode 1. Worker 1 has 8 hours today,
        // NULL hours tomorrow and 0 hours the day after. Worker 2 has only a row for today, with
        // DayOffType 2 and NULL hours.
        TestSettings.NewDatabase(true,
            "insert into Workers (WorkerNum,Name,Family,WorkerID,StatusCode) values (1,'Dana','Levi','111',0),(2,'Avi','Cohen','222',0),(3,'Old','Gone','333',1)",
            "insert into WorkSched (WorkerNum,DayFullDate,DayOffType,Hours) values (1,'" + Day(0) + "',0,8),(1,'" + Day(1) + "',0,NULL),(1,'" + Day(2) + "',0,0),(2,'" + Day(0) + "',2,NULL)");
        FormNotify Frm = new FormNotify();
        DataGridView Grid = (DataGridView)TestSettings.Field(Frm, "dataGridView1");
        ClassDbGetSet CDGS = (ClassDbGetSet)TestSettings.Field(Frm, "CDGS");
        SqlConnection CN = (SqlConnection)TestSettings.Field(Frm, "CN"), CN2 = (SqlConnection)TestSettings.Field(Frm, "CN2");
        ProgressBar Bar = (ProgressBar)TestSettings.Field(Frm, "progressBar1");
        // Over the three days, worker 3 and worker 1's eight-hour day are left out. That leaves
        // worker 1 twice, for the NULL-hour and zero-hour days, and worker 2 twice. Rows are
        // grouped by worker with the earliest day first, and WorkDay is short date text.
        CDGS.GetWorkersDidntMakeEntranceInPeriod(CN, CN2, DateTime.Today, DateTime.Today.AddDays(2), Grid, Bar);
        DataTable TB = (DataTable)Grid.DataSource;
        Assert.Equal(new[] { "1 Dana Levi", "1 Dana Levi", "2 Avi Cohen", "2 Avi Cohen" }, TB.Rows.Cast<DataRow>().Select(r => r["WorkerNum"] + " " + r["WorkerName"]));
        Assert.Equal(DateTime.Today.AddDays(1).ToShortDateString(), TB.Rows[0]["WorkDay"]);
        Assert.Equal("מספר עובד", Grid.Columns["WorkerNum"].HeaderText);
        Assert.Equal(4, Grid.Rows.Count);

        // An end date before the start gives an empty grid, not an error.
        CDGS.GetWorkersDidntMakeEntranceInPeriod(CN, CN2, DateTime.Today, DateTime.Today.AddDays(-1), Grid, Bar);
        Assert.Equal(0, Grid.Rows.Count);
        Frm.Dispose();
    }

    [Fact]
    public void ReportOnADatabaseWithoutTheTablesThrowsSqlException()
    {
        // Passing false skips schema.sql, so the tables the report reads do not exist.
        TestSettings.NewDatabase(false);
        SqlConnection CN = new SqlConnection(ClassPubVars.ConnStr), CN2 = new SqlConnection(ClassPubVars.ConnStr);
        Assert.Throws<SqlException>(() => new ClassDbGetSet().GetWorkersDidntMakeEntranceInPeriod(CN, CN2, DateTime.Today, DateTime.Today, new DataGridView(), new ProgressBar()));
    }

    [Fact]
    public void MissedLogOutListsRowsBeforeTodayWithoutEntryOrExit()
    {
        // Yesterday has an open 08:00 row and a complete 13:00 to 17:00 row. Three days ago has an
        // exit with no entry, and today has an open row.
        TestSettings.NewDatabase(true,
            "insert into Workers (WorkerNum,Name,Family,StatusCode) values (1,'Dana','Levi',0)",
            "insert into WorkSched_Hours (WorkerNum,WorkDay,HourIn,HourOut,WorkProject) values (1,'" + Day(-1) + "','08:00',NULL,1),(1,'" + Day(-1) + "','13:00','17:00',1)," +
            "(1,'" + Day(-3) + "',NULL,'16:00',1),(1,'" + Day(0) + "','08:00',NULL,1)");
        FormMissedLogOut Frm = new FormMissedLogOut();
        // The grid is filled when the form is shown, so Show must come before the grid is read.
        Frm.Show();
        DataTable TB = (DataTable)((DataGridView)TestSettings.Field(Frm, "dataGridView1")).DataSource;
        // Only the two incomplete rows before today are listed, oldest first. A missing hour reads
        // as empty text because DBNull becomes an empty string, which gives the double space.
        Assert.Equal(new[] { "-3 1 Dana  16:00", "-1 1 Dana 08:00 " },
            TB.Rows.Cast<DataRow>().Select(r => ((DateTime)r["WorkDay"] - DateTime.Today).Days + " " + r["WorkerNum"] + " " + r["Name"] + " " + r["HourIn"] + " " + r["HourOut"]));
        Frm.Dispose();
    }
}
