/*
 * Tests reading punches from a clock, pairing them into work hours and mailing new log lines. Each
 * test runs against a fresh test database and a clock text file whose path is put in
 * ZKEM_CLOCK_FILE. NewClockAndDatabase builds both: workers 7 and 8 with status 0, worker 9 with
 * status 1, and six punches of today, one for worker 5, who has no Workers row. GetLogData runs
 * ClassDbGetSet.GetLogData with the device held in FormNotify's slimZkem field, and Hours reads
 * back the paired rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SlimAtt;
using SlimIni;
using SlimMath;
using SyncWS;
using Xunit;

public class ClockTests
{
    static readonly string Today = new ClassDates().ConvertDateToSqlDate(DateTime.Today);
    /// <summary>
    /// Worker 7 punches at 08:00, 12:00 and 13:00, which the tests expect as the pair 08:00-12:00
    /// and an open 13:00.
    /// </summary>
    static readonly string Punches = "7 " + Today + " 08:00:00 1 0\n7 " + Today + " 12:00:00 1 1\n7 " + Today + " 13:00:00 1 0\n" +
        "8 " + Today + " 09:00:00 1 0\n9 " + Today + " 09:30:00 1 0\n5 " + Today + " 10:00:00 1 0\n";
    string Clock;

    IniFile NewClockAndDatabase()
    {
        IniFile Ini = TestSettings.NewDatabase(true, "insert into Workers (WorkerNum,StatusCode) values (7,0),(8,0),(9,1)");
        Clock = Path.Combine(TestSettings.Folder, "clock.txt");
        File.WriteAllText(Clock, Punches);
        Environment.SetEnvironmentVariable("ZKEM_CLOCK_FILE", Clock);
        // The mail test expects this name in the subject line.
        ClassPubVars.CompName = "Slim";
        return Ini;
    }

    static int GetLogData(bool SaveToLog, bool SaveToDb)
    {
        FormNotify Frm = new FormNotify();
        int Lines = new ClassDbGetSet().GetLogData((TimeAttDevice)TestSettings.Field(Frm, "slimZkem"), SaveToLog, SaveToDb, new ProgressBar());
        Frm.Dispose();
        return Lines;
    }

    static string[] Hours()
    {
        // Each row reads as "worker HourIn-HourOut", with nothing after the dash for an open
        // shift, e.g. "7 13:00-".
        return TestSettings.Query("select WorkerNum,HourIn,HourOut from WorkSched_Hours order by WorkerNum,HourIn").Rows.Cast<DataRow>()
            .Select(r => r[0] + " " + r[1] + "-" + r[2]).ToArray();
    }

    [Fact]
    public void ReadAndLoadPairsPunchesRecordsNoRepeatsAndClearsTheClock()
    {
        NewClockAndDatabase();
        ClassPubVars.DelAfterSync = true;
        Assert.Equal(6, GetLogData(true, true));
        Assert.Equal(new[] { "7 08:00-12:00", "7 13:00-", "8 09:00-" }, Hours());
        Assert.Equal(6, File.ReadAllLines(ClassPubVars.AllAttLog).Length);
        Assert.Empty(File.ReadAllText(ClassPubVars.AttLogFile));
        // Worker 9 has status 1 and worker 5 has no Workers row, so their two punches are expected
        // in the exceptions file, not in WorkSched_Hours.
        Assert.Equal(new[] { "9\t" + Today + " 09:30:00\t1\t0", "5\t" + Today + " 10:00:00\t1\t0" }, File.ReadAllLines(ClassPubVars.fileSyncExceptions));
        Assert.Empty(File.ReadAllText(Clock));
        Assert.Equal("6", new IniFile(ClassPubVars.iniSyncFile).IniReadValue("LAST_SYNC", "SyncLines"));

        // Loading the same six punches again must add no hours rows, while the all-log file grows
        // to 12 lines.
        File.WriteAllText(Clock, Punches);
        GetLogData(true, true);
        Assert.Equal(new[] { "7 08:00-12:00", "7 13:00-", "8 09:00-" }, Hours());
        Assert.Equal(12, File.ReadAllLines(ClassPubVars.AllAttLog).Length);
    }

    [Fact]
    public void ReadOnlyKeepsTheClockWhenAskedAndLoadOnlyLeavesTheClockAlone()
    {
        NewClockAndDatabase();
        ClassPubVars.DelAfterSync = false;
        Assert.Equal(6, GetLogData(true, false));
        Assert.Equal(6, File.ReadAllLines(ClassPubVars.AttLogFile).Length);
        Assert.Empty(Hours());
        Assert.Equal(Punches, File.ReadAllText(Clock));

        ClassPubVars.DelAfterSync = true;
        // A load-only run reads nothing from the clock and returns 0. It loads the 6 lines kept in
        // AttLogFile, giving 3 hours rows. The clock file stays even though DelAfterSync is now
        // true.
        Assert.Equal(0, GetLogData(false, true));
        Assert.Equal(3, Hours().Length);
        Assert.Equal(Punches, File.ReadAllText(Clock));
        Assert.Equal("0", new IniFile(ClassPubVars.iniSyncFile).IniReadValue("LAST_SYNC", "SyncLines"));
    }

    [Fact]
    public void LoadingTheFileSaysWhatWasSavedAndMailsTheNewLines()
    {
        IniFile Ini = NewClockAndDatabase();
        // Port 0 lets the system pick a free port, which is then written into the settings as the
        // SMTP port.
        TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
        Listener.Start();
        Ini.IniWriteValue("EMAIL_SETTINGS", "SmtpServerName", "127.0.0.1");
        Ini.IniWriteValue("EMAIL_SETTINGS", "PortNumber", ((IPEndPoint)Listener.LocalEndpoint).Port.ToString());
        Ini.IniWriteValue("EMAIL_SETTINGS", "EmailAddress", "clock@example.com");
        Ini.IniWriteValue("EMAIL_SETTINGS", "MailToSendTo", "boss@example.com");
        Ini.IniWriteValue("EMAIL_SETTINGS", "Signature", "SyncWS");
        string Received = null;
        Thread Smtp = new Thread(() => Received = ReceiveOneMail(Listener));
        Smtp.Start();
        ClassPubVars.SetLogParams(DateTime.Now);
        File.WriteAllText(ClassPubVars.AttLogFile, "7\t" + Today + " 08:00:00\t1\t0\n5\t" + Today + " 10:00:00\t1\t0\n");

        AttLogFiles ALF = new AttLogFiles(ClassPubVars.ConnStr, "ZkSoftware", "WorkerNum", ClassPubVars.CompName);
        string Result = ALF.SaveAttLogFileToDB(ClassPubVars.AttLogFile, ClassPubVars.fileSyncExceptions, ClassPubVars.inifileSettings, 1, false, DateTime.Now, new ProgressBar(), 0, true, true);
        // Waits at most 10 seconds. If no mail arrived, Received stays null and the assertions
        // below fail.
        Smtp.Join(10000);
        Listener.Stop();
        Assert.Equal("נשמרו 1 שורות נוכחות, 1 שורות נרשמו בקובץ החריגים, ונשלחו בדואר", Result);
        Assert.Contains("RCPT TO:<boss@example.com>", Received);
        Assert.Contains("7\t" + Today + " 08:00:00\t1\t0", Received);
        // Worker 5's punch goes to the exceptions file, so only worker 7's line is mailed.
        Assert.DoesNotContain(Today + " 10:00:00", Received);
        Assert.Contains("Slim", Received.Split('\n').First(l => l.StartsWith("Subject:")));
    }

    /// <summary>
    /// A small SMTP server for one message; returns the whole conversation from the client.
    /// </summary>
    static string ReceiveOneMail(TcpListener Listener)
    {
        using (TcpClient Client = Listener.AcceptTcpClient())
        {
            StreamReader In = new StreamReader(Client.GetStream());
            StreamWriter Out = new StreamWriter(Client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            StringBuilder Seen = new StringBuilder();
            Out.WriteLine("220 test");
            bool InData = false;
            for (string Line = In.ReadLine(); Line != null; Line = In.ReadLine())
            {
                Seen.AppendLine(Line);
                // Lines between DATA and the single-dot line are the message itself. They are
                // recorded but not answered, and every other command gets 250.
                if (InData) { if (Line == ".") { InData = false; Out.WriteLine("250 ok"); } continue; }
                if (Line.StartsWith("DATA")) { InData = true; Out.WriteLine("354 go on"); }
                else if (Line.StartsWith("QUIT")) { Out.WriteLine("221 bye"); break; }
                else Out.WriteLine("250 ok");
            }
            return Seen.ToString();
        }
    }
}
