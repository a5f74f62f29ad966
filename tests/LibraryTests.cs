/*
 * Checks the shared library helpers the sync program uses: the dated error log, the RFID serial
 * reader, the INI reader and writer, hex-to-decimal conversion and row counting in ClassDB. Each
 * test builds its own folder or database through TestSettings. The error-log path is relative, so
 * that test also moves the process's current directory to its folder and restores it in a finally
 * block.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using SlimDbFunc;
using SlimErrors;
using SlimIni;
using SlimMath;
using SlimSerialPorts;
using SyncWS;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void SaveErorLogAppendsOneLineACallToTheDatedFile()
    {
        // Environment.CurrentDirectory is process-wide, so it is saved first; otherwise later
        // tests would resolve relative paths such as schema.sql against the temp folder.
        string Previous = Environment.CurrentDirectory;
        TestSettings.NewFolder();
        Environment.CurrentDirectory = TestSettings.Folder;
        try
        {
            SlimErrorLog Log = new SlimErrorLog();
            Log.SaveErorLog("10.0.0.1", "", "FormNotify", "no clock");
            // A null address and empty fields show that the logger leaves every empty part out, so
            // this line holds the time alone.
            Log.SaveErorLog(null, "", "", "");
            // The file name puts the day before the month (yyyy-dd-MM), and two calls on the same
            // day must land in the same file as two lines.
            string[] Lines = File.ReadAllLines("ErroLogs/" + DateTime.Now.ToString("yyyy-dd-MM") + "_ErrorLog.txt");
            Assert.Equal(2, Lines.Length);
            Assert.Matches(@"^Time: \d\d:\d\d:\d\d \| Ip: 10\.0\.0\.1 \| Function: FormNotify \| Message: no clock$", Lines[0]);
            Assert.Matches(@"^Time: \d\d:\d\d:\d\d$", Lines[1]);
        }
        finally
        {
            Environment.CurrentDirectory = Previous;
        }
    }

    [Fact]
    public void ClassRfidReportsAPortThatCantOpenAndShowsAReadLineInDecimal()
    {
        Form Frm = new Form();
        TextBox Txt = new TextBox();
        Frm.Controls.Add(Txt);
        string Shown = null;
        // ClassRFID's constructor shows a modal box when the port cannot open and waits on it. A
        // WinForms timer still ticks inside that box's message loop, so every 200 ms it finds the
        // box, records its caption and closes it, which lets the constructor return.
        Timer CloseBox = new Timer { Interval = 200 };
        CloseBox.Tick += (s, e) =>
        {
            foreach (Form Box in Application.OpenForms)
            {
                if (Box.GetType().Name.Contains("MessageBox")) { Shown = Box.Text; Box.Close(); return; }
            }
        };
        CloseBox.Start();
        ClassRFID Rfid = new ClassRFID(Frm, Txt, "/dev/no-such-port", 9600, 8, Parity.None, StopBits.One);
        CloseBox.Stop();
        Assert.Equal("error", Shown);

        // The private receive handler gets a line as a reader sends it, and the trailing carriage
        // return is ignored. Hex A1B2C3 is 161*65536 + 178*256 + 195 = 10551296 + 45568 + 195 =
        // 10597059, which is stored in ReadValue and copied to the text box.
        TestSettings.Call(Rfid, "Fun_IsDataReceived", "00A1B2C3\r");
        Assert.Equal("10597059", Rfid.ReadValue);
        Assert.Equal("10597059", Txt.Text);
    }

    [Fact]
    public void IniFileReadsWritesAndKeepsOtherLines()
    {
        IniFile Ini = TestSettings.NewFolder();
        // Reading before the file exists yields an empty string, not an error.
        Assert.Equal("", Ini.IniReadValue("SqlServer", "ServerName"));
        File.WriteAllText(Ini.path, "; settings\n[SqlServer]\nServerName = PC1\n\n[DataBase]\nDataBaseName=WS\n");
        // A new key goes at the end of its own section, after ServerName and before the blank
        // line. An existing key is replaced where it stands, and an absent section is appended
        // with its header at the end.
        Ini.IniWriteValue("SqlServer", "UserName", "sa");
        Ini.IniWriteValue("DataBase", "DataBaseName", "WS2");
        Ini.IniWriteValue("Folders", "MainFolder", "C:\\WS");
        // Section and key names match without regard to case, and spaces around the equals sign
        // are dropped from the value.
        Assert.Equal("PC1", Ini.IniReadValue("sqlserver", "servername"));
        Assert.Equal("sa", Ini.IniReadValue("SqlServer", "UserName"));
        Assert.Equal("WS2", Ini.IniReadValue("DataBase", "DataBaseName"));
        // A key that exists only in another section counts as missing.
        Assert.Equal("", Ini.IniReadValue("DataBase", "UserName"));
        Assert.Equal("", Ini.IniReadValue("Projects", "WorkProject"));
        Assert.Equal(new[] { "; settings", "[SqlServer]", "ServerName = PC1", "UserName=sa", "", "[DataBase]", "DataBaseName=WS2", "[Folders]", "MainFolder=C:\\WS" },
            File.ReadAllLines(Ini.path));
    }

    [Fact]
    public void ConvertHexToDecIgnoresSurroundingWhiteSpace()
    {
        ClassNumbers Numbers = new ClassNumbers();
        Assert.Equal(255, Numbers.ConvertHexToDec(" ff\r"));
        // Ten hex digits are 40 bits, beyond int, so the result needs at least 64 bits.
        Assert.Equal(0x12AB34CD56, Numbers.ConvertHexToDec("12AB34CD56"));
        Assert.Throws<FormatException>(() => Numbers.ConvertHexToDec("G1"));
    }

    [Fact]
    public void ClassDbCountsRowsByConditionOpeningAClosedConnection()
    {
        TestSettings.NewDatabase(true, "insert into Workers (WorkerNum,StatusCode) values (1,0),(2,0),(3,1)");
        // The connection is handed over still closed, so each ClassDB call must open it itself.
        using (var CN = new System.Data.SqlClient.SqlConnection(ClassPubVars.ConnStr))
        {
            ClassDB CDB = new ClassDB();
            Assert.Equal(2, CDB.GetCountRecsByCondition(CN, "Workers", "StatusCode=0"));
            Assert.True(CDB.CheckIfTableHasRowsByCondition(CN, "Workers", "StatusCode=1"));
            Assert.False(CDB.CheckIfTableHasRowsByCondition(CN, "Workers", "StatusCode=2"));
        }
    }
}
