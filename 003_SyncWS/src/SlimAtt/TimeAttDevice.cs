using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using zkemkeeper;

namespace SlimAtt
{
    /// <summary>
    /// The attendance clock over TCP/IP: its punches go into the log files, and from the temporary
    /// one into the database through AttLogFiles.
    /// </summary>
    public class TimeAttDevice
    {
        private const int MachineNumber = 1;
        private CZKEM axCZKEM;
        private string IPAddress;
        private string PortNumber;
        private string ConnStr;
        private string CompName;

        public TimeAttDevice(CZKEM axCZKEM1, string IPAddress, string PortNumber, string ConnStr, string CompName)
        {
            axCZKEM = axCZKEM1;
            this.IPAddress = IPAddress;
            this.PortNumber = PortNumber;
            this.ConnStr = ConnStr;
            this.CompName = CompName;
        }

        /// <summary>
        /// A failed connection is not raised: reading the log then finds nothing.
        /// </summary>
        public bool Connect()
        {
            return axCZKEM.Connect_Net(IPAddress, int.Parse(PortNumber));
        }

        public void DisConnect()
        {
            axCZKEM.Disconnect();
        }

        /// <summary>
        /// SaveToLog reads the clock's punches into AttLogFile and AllAttLog, one "ZkSoftware" line
        /// each (enroll number, time, verify mode and in/out mode, tab separated), and clears the
        /// clock when DelAfterSync is set. SaveToDb loads AttLogFile into the database. Returns the
        /// number of punches read from the clock.
        /// </summary>
        public int SaveZKAttendance(string AllAttLog, string AttLogFile, string SyncExceptionsFile, string IniFile, int WorkProject,
            bool SaveToLog, bool SaveToDb, bool CheckDate, DateTime SyncDate, ProgressBar pb, sbyte SyncMethod, bool DelAfterSync, bool SendNewLogsToEmail)
        {
            List<string> Log = new List<string>();
            if (SaveToLog && axCZKEM.ReadGeneralLogData(MachineNumber))
            {
                int WorkCode = 0;
                while (axCZKEM.SSR_GetGeneralLogData(MachineNumber, out string Enroll, out int Verify, out int InOut,
                    out int Year, out int Month, out int Day, out int Hour, out int Minute, out int Second, ref WorkCode))
                {
                    string Time = new DateTime(Year, Month, Day, Hour, Minute, Second).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    Log.Add(Enroll + "\t" + Time + "\t" + Verify + "\t" + InOut);
                }
                File.AppendAllLines(AttLogFile, Log);
                File.AppendAllLines(AllAttLog, Log);
                if (DelAfterSync) axCZKEM.ClearGLog(MachineNumber);
            }
            if (SaveToDb)
            {
                AttLogFiles ALF = new AttLogFiles(ConnStr, "ZkSoftware", "WorkerNum", CompName);
                ALF.SaveAttLogFileToDB(AttLogFile, SyncExceptionsFile, IniFile, WorkProject, CheckDate, SyncDate, pb, SyncMethod, true, SendNewLogsToEmail);
            }
            return Log.Count;
        }
    }
}
