/*
 * Runs a tray-resident form that drives attendance-clock synchronisation from a once-per-second
 * timer and from its tray menu. The constructor builds the database connections and the device
 * wrapper once, from the values in ClassPubVars at that moment. Every later handler reuses these
 * objects. Each timer tick counts down SyncSecToStart; when it reaches zero, the tick warns about
 * missing clock-ins or clock-outs and, if auto-sync is on, pulls log data in the mode set by
 * ReadWriteOption. Menu handlers open settings, report and people dialogs, or start the same pull
 * steps by hand after a yes/no prompt.
 */
using System;
using System.Windows.Forms;
using SlimDbFunc;
using System.Data.SqlClient;
using SlimMath;
using zkemkeeper;
using SlimAtt;
using SlimPrinting;
using SlimSqlServerConnect;
using System.Reflection;
using System.Threading;

namespace SyncWS
{
    public partial class FormNotify : Form
    {
        ClassDbGetSet CDGS;
        /// <summary>
        /// CN and CN2 are two separate connections on the same connection string, and the period
        /// report receives both.
        /// </summary>
        SqlConnection CN;
        SqlConnection CN2;
        ClassDB CDB;
        ClassDates sMath;
        /// <summary>
        /// The device object is public and is handed to the TimeAttDevice wrapper, so both share
        /// one device instance.
        /// </summary>
        public CZKEM axCZKEM1;
        TimeAttDevice slimZkem;
        NotifyIcon Ntfy;
        /// <summary>
        /// Starts at zero, so the first timer tick runs a sync pass at once instead of waiting a
        /// full interval.
        /// </summary>
        int SyncSecToStart;

        public FormNotify()
        {
            InitializeComponent();
            Ntfy = notifyIcon1;
            CDGS = new ClassDbGetSet();
            CN = new SqlConnection(ClassPubVars.ConnStr);
            CN2 = new SqlConnection(ClassPubVars.ConnStr);
            CDB = new ClassDB();
            sMath = new ClassDates();
            axCZKEM1 = new CZKEM();
            // The wrapper captures the IP address, port, connection string and company name at
            // construction, and is not rebuilt when settings are saved later.
            slimZkem = new TimeAttDevice(axCZKEM1, ClassPubVars.IPAddress, ClassPubVars.PortNumber, ClassPubVars.ConnStr, ClassPubVars.CompName);
        }

        private void CheckSyncStatus()
        {
            // Refreshes the tray icon and the menu check mark from the global flag, so a change
            // made elsewhere shows on the next pass.
            CDGS.SynNotifyiconSetteing(notifyIcon1, ClassPubVars.AllowAutoSync);

            ToolStripMenuItemDoSync.Checked = ClassPubVars.AllowAutoSync;
            if (ClassPubVars.AllowAutoSync)
            {
                // Matches WorkSched_Hours rows dated before today that still lack HourIn or
                // HourOut; today's open shifts are left out on purpose by the strict comparison.
                if (CDB.CheckIfTableHasRowsByCondition(CN, "WorkSched_Hours", "(WorkDay <'" + sMath.ConvertDateToSqlDate(DateTime.Now) + "') And ((HourIn Is Null) or (HourOut Is Null))"))
                {
                    notifyIcon1.ShowBalloonTip(10000, "שים לב ישנן עובדים שלא ביצעו כניסה/יציאה (לבדיקה יש לכנס לדוחות) .", "חסר כניסה/יציאה", ToolTipIcon.Warning);
                }
            }
        }

        private void FormNotify_Load(object sender, EventArgs e)
        {
            ClassPubVars.SetLogParams(DateTime.Now);
            // The designer sets a 1000 ms interval, so each tick stands for one second of the
            // countdown.
            timerSyncAttToDb.Enabled = true;
        }

        private void יציאהToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hides the icon first so it does not stay in the tray after the abrupt process exit.
            notifyIcon1.Visible = false;
            Environment.Exit(0);
        }

        private void עובדיםToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only admin password skips the prompt entirely; otherwise the
            // dialog must return OK to continue.
            if (ClassPubVars.AdminPassword.Trim() != "")
            {
                FormProgrammerPass FPP = new FormProgrammerPass(ClassPubVars.AdminPassword, "סיסמת מנהל");
                FPP.ShowDialog();
                if (FPP.DialogResult != DialogResult.OK)
                { return; }
            }
            FormFindPerson FFP = new FormFindPerson();
            FFP.ShowDialog();

        }

        private void דוחעובדיםשלאעשונוכחותבתקופהToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormFromDateToDate FFTD = new FormFromDateToDate();
            FFTD.ShowDialog();
            if (FFTD.DialogResult == DialogResult.OK)
            {
                DateTime FromDate = FFTD.DateFrom;
                DateTime ToDate = FFTD.DateTo;
                // Fills the hidden dataGridView1, which acts only as a data carrier for printing
                // and is never shown on screen.
                CDGS.GetWorkersDidntMakeEntranceInPeriod(CN, CN2, FromDate, ToDate, dataGridView1, progressBar1);
                // Printing is offered only when the query returned at least one row.
                if (dataGridView1.Rows.Count > 0)
                {
                    PrintDialog dialog = new PrintDialog();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Page orientation follows the chosen printer's default page settings, and
                        // the footer shows the row count.
                        ClassPringGridWithPdoc CPWE = new ClassPringGridWithPdoc("he", ClassPubVars.CompName, null, "Text", dataGridView1, "דו'ח אי נוכחות / אי היעדרות בין תאריך : " + FromDate.ToShortDateString() + "  עד " + ToDate.ToShortDateString(), dialog.PrinterSettings.DefaultPageSettings.Landscape, "סה'כ שורות : " + dataGridView1.Rows.Count.ToString(), "", "", "", false, 50);
                        CPWE.PrintGridPdoc("show", dialog.PrinterSettings.PrinterName, dialog.PrinterSettings.Copies, dialog.PrinterSettings.FromPage, dialog.PrinterSettings.ToPage);
                    }
                }
            }
           
        }

        private void הגדרתהתחברותToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormConnectSettings FCS = new FormConnectSettings("WorkSchedule", Application.StartupPath, ClassPubVars.inifileSettings);
            FCS.ShowDialog();
            if (FCS.DialogResult == DialogResult.OK)
            {
                // Reloads parameters, but CN, CN2 and slimZkem keep the settings they were built
                // with in the constructor.
                Program.InitParams();
            }
        }

        private void הגדרתסינכרוןToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSyncSettings FSS = new FormSyncSettings();
            FSS.ShowDialog();
            if (FSS.DialogResult == DialogResult.OK)
            {
                Program.InitSyncSettings();
                CDGS.SynNotifyiconSetteing(notifyIcon1, ClassPubVars.AllowAutoSync);
                ToolStripMenuItemDoSync.Checked = ClassPubVars.AllowAutoSync;
            }
        }

        private void timerSyncAttToDb_Tick(object sender, EventArgs e)
        {
            // Example with SyncMinutes = 5: the counter is set to 300, decremented on each of the
            // next 300 ticks, and the 301st tick runs the next pass; a SyncMinutes of 0 runs a
            // pass on every tick.
            if (SyncSecToStart <= 0)
            {
                // Runs on every pass even when auto-sync is off, but it only warns when the flag
                // is set.
                CheckSyncStatus();
                if (ClassPubVars.AllowAutoSync)
                {
                    // Mode 1 passes true, true; mode 2 passes true, false; mode 3 passes false,
                    // true. Any other value skips the pull but still resets the countdown.
                    switch (ClassPubVars.ReadWriteOption)
                    {
                        case 1: CDGS.GetLogData(slimZkem, true, true, progressBar1);
                            break;
                        case 2:
                            CDGS.GetLogData(slimZkem, true, false, progressBar1);
                            break;
                        case 3:
                            CDGS.GetLogData(slimZkem, false, true, progressBar1);
                            break;
                    }
                }
                SyncSecToStart = ClassPubVars.SyncMinutes * 60;

            }
            else
            {
                SyncSecToStart = SyncSecToStart - 1;
            }
            // The caption is rewritten every tick, so the countdown appears only while the item is
            // checked.
            if (ToolStripMenuItemDoSync.Checked == true)
            {
                ToolStripMenuItemDoSync.Text = "סינכרון פעיל ( " + SyncSecToStart.ToString() + " שניות לתחילת סינכרון) ";
            }
            else
            {
                ToolStripMenuItemDoSync.Text = "סינכרון פעיל";
            }
        }

        private void ToolStripMenuItemDoSync_Click(object sender, EventArgs e)
        {
            // Keeps three things in step: the menu check mark, the global flag read by the timer,
            // and the tray icon state.
            if (ToolStripMenuItemDoSync.Checked == true)
            {
                ToolStripMenuItemDoSync.Checked = false;
                ClassPubVars.AllowAutoSync = false;
                CDGS.SynNotifyiconSetteing(notifyIcon1, false);
            }
            else
                if (ToolStripMenuItemDoSync.Checked == false)
                {
                    ToolStripMenuItemDoSync.Checked = true;
                    ClassPubVars.AllowAutoSync = true;
                    CDGS.SynNotifyiconSetteing(notifyIcon1, true);
                }
        }

        private void סינכרוןידניToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void אודותToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout FA = new FormAbout();
            FA.ShowDialog();
        }

        private void דוחעובדיםאשרלאביצעויציאהToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMissedLogOut FMO = new FormMissedLogOut();
            FMO.ShowDialog();
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
        }

        private void בצעסינכרוןכעתToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void שליפהמקובץנתוניםזמנילתוכנתתוכחותToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("האם ברצונך לבצע שליפת נתונים לתוכנת נוכחות ?", "שליפה מהשעון", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == System.Windows.Forms.DialogResult.Yes)
            {
                // The wait cursor is set before the blocking steps that follow on the UI thread.
                Cursor.Current = Cursors.WaitCursor;
                ClassPubVars.SetLogParams(DateTime.Now);
                // The log-file handler is created per click with fixed table and column names and
                // the current settings.
                AttLogFiles ALF= new AttLogFiles(ClassPubVars.ConnStr, "ZkSoftware", "WorkerNum", ClassPubVars.CompName);
                Ntfy.ShowBalloonTip(3000, "מתחיל בשמירת נתונים מקובץ נוכחות לבסיס הנתונים", "שליפת נתוני נוכחות", ToolTipIcon.Info);
                // Pauses three seconds so the starting balloon is seen before the save begins; the
                // same pause after the result keeps that message up.
                Thread.Sleep(3000);
                // Returns the text shown in the result balloon.
                string resstr = ALF.SaveAttLogFileToDB(ClassPubVars.AttLogFile, ClassPubVars.fileSyncExceptions, ClassPubVars.inifileSettings, ClassPubVars.WorkProject, false, DateTime.Now, progressBar1, ClassPubVars.SyncMethod, true, ClassPubVars.SendNewLogsToEmail);
                Ntfy.ShowBalloonTip(3000, resstr, "שליפת נתוני נוכחות", ToolTipIcon.Info);
                Thread.Sleep(3000);
                Cursor.Current = Cursors.Default;
            }
        }

        private void קריאהמהשעוןושליפהלתוכנתנוכחותToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("האם ברצונך לבצע קריאה משעון הנוכחות ושליפת נתונים לתוכנת נוכחות ?", "שליפה מהשעון", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == System.Windows.Forms.DialogResult.Yes)
            {
                // The same call as timer mode 1, started by hand regardless of the auto-sync flag.
                CDGS.GetLogData(slimZkem, true, true, progressBar1);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void קריאתנתוניםמהשעוןלקובץזמניבלבדToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("האם ברצונך לבצע קריאה משעון הנוכחות לקובץ זמני ?", "שליפה מהשעון", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == System.Windows.Forms.DialogResult.Yes)
            {
                // The same call as timer mode 2.
                CDGS.GetLogData(slimZkem, true, false, progressBar1);
            }
        }

        private void notifyIcon1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Calls NotifyIcon's non-public ShowContextMenu through reflection so a left click
                // opens the same menu a right click does; right clicks are already handled by the
                // ContextMenuStrip property.
                MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
                mi.Invoke(notifyIcon1, null);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void פתחסינכרוןToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form starts minimized by its designer settings, so it is restored to Normal
            // before being shown.
            ClassPubVars.MainFormNotify.WindowState = FormWindowState.Normal;
            ClassPubVars.MainFormNotify.Show();
        }

        private void פתחחלוןראשיToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain FM = new FormMain();
            // Opens a new modal main window on each click.
            FM.ShowDialog();
        }

    }
}
