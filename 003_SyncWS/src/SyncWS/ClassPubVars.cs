/*
 * Holds application-wide settings as static fields that the forms and ClassDbGetSet read and write
 * directly, with no locking. File paths such as the settings ini, sync ini and exceptions file are
 * built from Application.StartupPath when the type is first used. The device fields cover two link
 * types: serial port parameters and a TCP/IP address and port. DeviceConnectStatus records whether
 * the clock is connected, and GetLogData checks and sets it. SetLogParams must run before
 * AttLogFile is used, because AttLogFile is empty until then.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace SyncWS
{
    class ClassPubVars
    {
        public static FormNotify MainFormNotify;
        public static FormMain MainForm;

        public static string ProgrammerPassword = "<programmer-password>";
        public static string UserLicense = "";
        public static int TrialDaysLeft = 0;
        public static string AppVersion = "";
        /// <summary>
        /// Built once at type initialization, so these paths follow the executable's folder rather
        /// than the working directory.
        /// </summary>
        public static string inifileSettings = Application.StartupPath + "\\WS_Settings.ini";
        public static string fileSyncExceptions = Application.StartupPath + "\\SyncExceptions.txt";


        //Db Server Params
        public static string ServerName = "";
        public static string InstanceName = "";
        public static string SqlServerName = "";
        public static string DataBaseName = "";
        public static string SqlUserName = "";
        public static string SqlPassword = "";
        public static string ConnStr = "";
        public static string MainFolder = "";
        public static string FilesFolder = "";
        public static string DataBaseFolder = "";
        public static string DataBaseCollation = "";

        //User login Params
        public static int IdManager = 0;
        public static byte UserNum = 0;
        public static string UserFullName = "";
        public static string UserPhone = "";
        public static string UserPermitions = "";

        //General work
        public static string AppStartMethod = "MainNotify";
        public static string IdSelected = "";
        public static string TikSelected = "";
        public static string P_NameSelected = "";
        public static string LogoFileName = "";
        public static string ScanFolder = "";
        public static string LastFolder = "";


        //Company Params
        public static sbyte CompType = 0;
        public static string CompName = "";
        public static string CompAddress = "";
        public static string CompTel = "";
        public static string CompFax = "";
        public static string CompMail = "";
        public static string DocDownRem = "";

        //Global Work Year and Month
        public static int GlobalYear = 0;
        public static int GlobalMonth = 0;
        public static string GlobalWorkOption = "";

        //Passwords
        public static string AdminPassword = "";
        public static string AttEditPassword = "";

        //Work Project Params
        public static int WorkProject = 1;
        public static string WorkProjectName = "";
        public static bool ShowOnlyWorkProjectWorkers = false;
        public static byte TechnologyKind = 0;

        //Attendance Device Connection Params
        public static string DeviceConnectionType = "TCPIP";
        /// <summary>
        /// Compared as the literal strings "Connected" and "DisConnected" in GetLogData, so any
        /// other value skips both connect and disconnect.
        /// </summary>
        public static string DeviceConnectStatus = "DisConnected";

        /// <summary>
        /// Serial link defaults: port, baud rate, 8 data bits, no parity and one stop bit.
        /// </summary>
        public static string ComPortName = "COM3";
        public static int BaudRate = 19200;
        public static byte DataBits = 8;
        public static Parity Parity = Parity.None;
        public static StopBits StopBits = StopBits.One;

        public static string IPAddress = "192.168.1.201";
        /// <summary>
        /// Kept as a string and passed on as text, not as a number.
        /// </summary>
        public static string PortNumber = "4370";
        //Log Params
        public static string LogEntrance = "";
        public static string LogFolder = "";
        public static string LogFile = "";
        //AttLog
        public static string AttLogFile = "";
        public static string AllAttLog = "";

        //Syncronizing Attendance Clock Params
        public static bool AllowAutoSync = false;
        /// <summary>
        /// Shown in the tray tooltip when sync is enabled.
        /// </summary>
        public static int SyncMinutes = 1;
        /// <summary>
        /// SyncMethod, DelAfterSync and SendNewLogsToEmail are passed unchanged to SaveZKAttendance
        /// on every log read.
        /// </summary>
        public static sbyte SyncMethod = 0;
        public static bool DelAfterSync = true;
        public static byte ReadWriteOption = 1;
        /// <summary>
        /// The file that SaveLastSync writes the last sync date and line count to.
        /// </summary>
        public static string iniSyncFile = Application.StartupPath + "\\Sync.ini";


        public static bool SendNewLogsToEmail = false;
        public static string Email_SmtpServerName = "";
        public static int Email_PortNumber = 0;
        public static string Email_UserName = "";
        public static string Email_EmailAddress = "";
        public static string Email_UserPass = "";
        public static bool Email_RequireSSL = false;
        public static string Email_Signature = "";
        public static string Email_MailToSendTo = "";

        /// <summary>
        /// Runs only when an instance is created, so AppVersion stays empty until then.
        /// Environment.Version gives the common language runtime version, and the build part is
        /// left out of the string.
        /// </summary>
        ClassPubVars()
        {
            Version ver = Environment.Version;
            AppVersion = ver.Major + "." + ver.Minor + "." + ver.Revision;
        }

        public static void SetLogParams(DateTime MyDay)
        {
            // Builds the log folder under LogEntrance and creates it, with any missing parent
            // folders, when it does not exist. It then points AttLogFile at AttLog.txt inside it.
            string MyFolder = LogEntrance + "\\AttClockLog";
            if (!System.IO.Directory.Exists(MyFolder)) { System.IO.Directory.CreateDirectory(MyFolder); }
            AttLogFile = MyFolder + "\\AttLog.txt";
        }
    }
}
