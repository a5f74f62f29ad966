/*
 * Collects attendance data for the sync tool. It lists the days in a date range on which active
 * workers have no working schedule, runs one-parameter queries, switches the tray icon between its
 * enabled and disabled look, and pulls the attendance log from the clock device. Every method
 * reads shared static settings from ClassPubVars, such as the connection string, company name, and
 * log and ini paths. GetLogData calls ClassPubVars.SetLogParams first so AttLogFile is current
 * before the device read. It then calls SaveLastSync to record the line count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using SlimGrid;
using SlimIni;
using SlimSqlServerConnect;
using SlimAtt;
using SlimDbFunc;
using SlimMath;
using SlimStrings;

namespace SyncWS
{
    class ClassDbGetSet
    {
        AttToDb AttDb;
        ClassDB CDB = new ClassDB();
        ClassDates sMath = new ClassDates();
        ClassControlString CCS = new ClassControlString();
        ClassGrids CG = new ClassGrids("he", ClassPubVars.CompName, null, "Text");

        public ClassDbGetSet()
        {
            // ClassPubVars.ConnStr must already hold the connection string when an instance is
            // created, because AttDb captures it here.
            AttDb = new AttToDb(ClassPubVars.ConnStr); 
        }

        /// <summary>
        /// Fills DV with one row per active worker per day in the range for which
        /// CheckIfWorkerWorkSchedInDay returns false. It uses CN for the worker list and CN2 for
        /// the per-day checks.
        /// </summary>
        public void GetWorkersDidntMakeEntranceInPeriod(SqlConnection CN, SqlConnection CN2, DateTime date1, DateTime date2, DataGridView DV, ProgressBar pb)
        {
            // The columns are untyped, so each value is stored as given: the date as a short date
            // string, the worker number as an int.
            DataTable TB = new DataTable();
            TB.Columns.Add("WorkDay");
            TB.Columns.Add("WorkerNum");
            TB.Columns.Add("WorkerName");
            TB.Columns.Add("WorkerId");
            SqlDataReader RD;

            // The count of active workers sets the progress bar maximum, so the bar moves one step
            // per worker row read.
            int WorkerCount = CDB.GetCountRecsByCondition(CN, "Workers", "StatusCode=0");
            string Sql = "select WorkerNum,Name,Family,WorkerID from Workers where StatusCode=0 order by WorkerNum";
            SqlCommand Cmd = new SqlCommand(Sql, CN);
            if (CN.State == ConnectionState.Closed) { CN.Open(); }
            RD = Cmd.ExecuteReader();
            int MyWorkerNum = 0;
            string MyWorkerName = "";
            string MyWorkerId = "";
            
            if (RD.HasRows)
            {
                pb.Visible = true;
                pb.Maximum = WorkerCount;
                pb.Value = 0;
                while (RD.Read())
                {
                    if (!RD.IsDBNull(0))
                    {
                        MyWorkerNum = int.Parse(RD[0].ToString());
                        MyWorkerName = RD[1].ToString() + " " + RD[2].ToString();
                        MyWorkerId = RD[3].ToString();
                        // Both ends are included: date1 on the 1st and date2 on the 3rd gives
                        // three checks per worker. If date1 is later than date2, the loop adds
                        // nothing.
                        for (DateTime MyDay = date1; MyDay <= date2; MyDay += TimeSpan.FromDays(1))
                        {
                            // The per-day check needs a second connection, because CN still has
                            // this reader open and SqlClient rejects another command on a
                            // connection with an open reader unless multiple active result sets
                            // are enabled.
                            if (!CheckIfWorkerWorkSchedInDay(CN2, MyWorkerNum, MyDay))
                            {
                                DataRow TR = TB.Rows.Add();
                                TR["WorkDay"] = MyDay.ToShortDateString();
                                TR["WorkerNum"] = MyWorkerNum;
                                TR["WorkerName"] = MyWorkerName;
                                TR["WorkerId"] = MyWorkerId;
                            }
                            TB.GetChanges();
                        }
                    }
                    pb.Value += 1;
                }
                pb.Visible = false;
            }
            RD.Close();
            CN.Close();
            DV.DataSource = TB;
            // Sets the Hebrew column captions and widths after binding, since the columns exist
            // only once DataSource is set.
            CG.UpColInGrid(DV, "WorkDay", "תאריך", 80, "Arial", 8, "", true);
            CG.UpColInGrid(DV, "WorkerNum", "מספר עובד", 60, "Arial", 8, "", true);
            CG.UpColInGrid(DV, "WorkerName", "שם עובד", 150, "Arial", 8, "", true);
            CG.UpColInGrid(DV, "WorkerId", "ת.ז.", 90, "Arial", 8, "", true);
        }

        /// <summary>
        /// Returns false when there is no WorkSched row for that worker and day. It also returns
        /// false when the row's DayOffType is "0" and Hours is null or parses to zero. A non-"0"
        /// DayOffType, a null DayOffType, unparsable hours or nonzero hours all leave the result
        /// true. Only the first matching row is read.
        /// </summary>
        private bool CheckIfWorkerWorkSchedInDay(SqlConnection CN, int Worker, DateTime MyDay)
        {
            bool WorkerApproveWork = true;
            string Sql = "select DayOffType,Hours from WorkSched where WorkerNum=@Worker And DayFullDate =@DayFullDate";
            SqlCommand Cmd = new SqlCommand(Sql, CN);
            Cmd.Parameters.AddWithValue("@Worker", Worker);
            // The date is passed through ClassDates.ConvertDateToSqlDate, so the comparison with
            // DayFullDate depends on that format.
            Cmd.Parameters.AddWithValue("@DayFullDate", sMath.ConvertDateToSqlDate(MyDay));
            if (CN.State == ConnectionState.Closed) { CN.Open(); }
            SqlDataReader RD = Cmd.ExecuteReader();
            string MyTypeHour = "";
            double MyHours = 0;
            if (RD.HasRows)
            {
                RD.Read();
                if (!RD.IsDBNull(0))
                {
                    if (RD[0].ToString() == "0")
                    {
                        if (RD.IsDBNull(1)) {WorkerApproveWork = false;}
                        else
                        {
                            MyTypeHour = RD[1].ToString();
                            // If Hours does not parse as a number, the result stays true.
                            if (double.TryParse(MyTypeHour, out MyHours))
                            {
                                if (MyHours == 0) { WorkerApproveWork = false; }
                            }
                        }
                    }
                    else{WorkerApproveWork = true; }
                }
            }
            else { WorkerApproveWork = false; }
            RD.Close();
            // The connection is closed after every call, so each day checked reopens CN2.
            CN.Close();
            return WorkerApproveWork;
        }

        /// <summary>
        /// The rows that Sql returns, given its one parameter.
        /// </summary>
        public DataTable GetTable(string Sql, string ParamName, object Value)
        {
            // The adapter opens and closes its own connection from ConnStr, so the caller does not
            // manage one.
            SqlDataAdapter DA = new SqlDataAdapter(Sql, ClassPubVars.ConnStr);
            DA.SelectCommand.Parameters.AddWithValue(ParamName, Value);
            DataTable TB = new DataTable();
            DA.Fill(TB);
            return TB;
        }

        public void SynNotifyiconSetteing(NotifyIcon NI, bool Enable)
        {
            if (Enable)
            {
                NI.Text = "סינכרון שעון (" + ClassPubVars.CompName + ") פעיל כל (" + ClassPubVars.SyncMinutes + ") דקות";
                // The icon path is relative to the current working directory. If the file is
                // missing, the icon stays as it was and only the tooltip changes.
                if (System.IO.File.Exists("Time-machine.ico")) { NI.Icon = new System.Drawing.Icon("Time-machine.ico"); }
            }
            else
            {
                NI.Text = "סינכרון שעון נוכחות (" + ClassPubVars.CompName + ") לא פעיל";
                if (File.Exists("Time-machine-disabled.ico")) { NI.Icon = new System.Drawing.Icon("Time-machine-disabled.ico"); }
            }
        }

        public void SaveLastSync(DateTime day,int lines)
        {
            // Writes to the LAST_SYNC section of Sync.ini. The date is written with the current
            // culture's default format.
            IniFile ini = new IniFile(ClassPubVars.iniSyncFile);
            ini.IniWriteValue("LAST_SYNC", "SyncDate", day.ToString());
            ini.IniWriteValue("LAST_SYNC", "SyncLines", lines.ToString());
        }

        public int GetLogData(TimeAttDevice slimZkem,bool SaveToLog,bool SaveToDb, ProgressBar pb)
        {
            Cursor.Current = Cursors.WaitCursor;
            ClassPubVars.SetLogParams(DateTime.Now);
            // Connects only when the shared status string says "DisConnected" and updates it, so a
            // device already marked connected is reused and not reconnected.
            if (SaveToLog && ClassPubVars.DeviceConnectStatus == "DisConnected")
            {
                slimZkem.Connect();
                ClassPubVars.DeviceConnectStatus = "Connected";
            }
            int LinesInLog = slimZkem.SaveZKAttendance(ClassPubVars.AllAttLog,ClassPubVars.AttLogFile, ClassPubVars.fileSyncExceptions, ClassPubVars.inifileSettings, ClassPubVars.WorkProject, SaveToLog, SaveToDb, false, DateTime.Now, pb, ClassPubVars.SyncMethod, ClassPubVars.DelAfterSync, ClassPubVars.SendNewLogsToEmail);
            // Disconnects only if this call path logged to file, so a connection opened elsewhere
            // with SaveToLog false is left open.
            if (SaveToLog && ClassPubVars.DeviceConnectStatus == "Connected")
            {
                slimZkem.DisConnect();
                ClassPubVars.DeviceConnectStatus = "DisConnected";
            }

            // Records the line count that SaveZKAttendance returned, together with the current
            // time.
            SaveLastSync(DateTime.Now,LinesInLog);
            Cursor.Current = Cursors.Default;

            return LinesInLog;
        }
    }
}
