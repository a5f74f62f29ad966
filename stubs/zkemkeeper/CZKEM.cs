// Stand-in for the attendance clock and its zkemkeeper COM SDK, which are Windows hardware and
// software that can't be had here. Only the members that SlimAtt.TimeAttDevice calls. The clock's
// punches are the text file named by the environment variable ZKEM_CLOCK_FILE, one punch a line:
// enroll number, date and time, verify mode and in/out mode, e.g. "7 2026-12-14 08:01:00 1 0".
// Connecting fails when that file is not there; clearing the log empties it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace zkemkeeper
{
    public class CZKEM
    {
        private string clockFile;
        private int lastError;
        private Queue<string[]> records = new Queue<string[]>();

        public bool Connect_Net(string IPAdd, int Portl)
        {
            clockFile = Environment.GetEnvironmentVariable("ZKEM_CLOCK_FILE");
            lastError = File.Exists(clockFile) ? 0 : -1;
            return lastError == 0;
        }

        public void Disconnect()
        {
            clockFile = null;
        }

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            records.Clear();
            if (clockFile == null) { lastError = -1; return false; }
            foreach (string line in File.ReadAllLines(clockFile))
            {
                if (line.Trim() != "") records.Enqueue(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
            }
            lastError = 0;
            return records.Count > 0;
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = "";
            dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            if (records.Count == 0) return false;
            string[] record = records.Dequeue();
            dwEnrollNumber = record[0];
            DateTime time = DateTime.ParseExact(record[1] + " " + record[2], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            dwYear = time.Year; dwMonth = time.Month; dwDay = time.Day;
            dwHour = time.Hour; dwMinute = time.Minute; dwSecond = time.Second;
            dwVerifyMode = int.Parse(record[3]);
            dwInOutMode = int.Parse(record[4]);
            return true;
        }

        public bool ClearGLog(int dwMachineNumber)
        {
            if (clockFile == null) { lastError = -1; return false; }
            File.WriteAllText(clockFile, "");
            return true;
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = lastError;
            return true;
        }
    }
}
