/*
 * On Load, fetches the incomplete attendance rows through ClassDbGetSet and binds them to the
 * read-only grid. ClassGrids then sets Hebrew headers, widths and fonts for each column.
 */
using System;
using System.Windows.Forms;
using SlimGrid;
using SlimMath;

namespace SyncWS
{
    /// <summary>
    /// The rows of WorkSched_Hours before today that lack HourIn or HourOut, the rows that
    /// CheckSyncStatus warns of.
    /// </summary>
    public partial class FormMissedLogOut : Form
    {
        public FormMissedLogOut()
        {
            InitializeComponent();
        }

        private void FormMissedLogOut_Load(object sender, EventArgs e)
        {
            // The left join keeps rows whose WorkerNum has no Workers row; those rows show empty
            // name columns.
            string Sql = "select H.WorkDay,H.WorkerNum,W.Name,W.Family,H.HourIn,H.HourOut from WorkSched_Hours H left join Workers W on W.WorkerNum=H.WorkerNum " +
                "where H.WorkDay < @Today and (H.HourIn Is Null or H.HourOut Is Null) order by H.WorkDay,H.WorkerNum";
            // The strict < leaves out rows dated at or after @Today, which is built from
            // DateTime.Now by ConvertDateToSqlDate.
            dataGridView1.DataSource = new ClassDbGetSet().GetTable(Sql, "@Today", new ClassDates().ConvertDateToSqlDate(DateTime.Now));
            ClassGrids CG = new ClassGrids("he", ClassPubVars.CompName, null, "Text");
            // Only WorkDay gets a display format, dd/MM/yyyy; the other columns show their values
            // as stored.
            CG.UpColInGrid(dataGridView1, "WorkDay", "תאריך", 80, "Arial", 8, "dd/MM/yyyy", true);
            CG.UpColInGrid(dataGridView1, "WorkerNum", "מספר עובד", 60, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "Name", "שם", 100, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "Family", "משפחה", 100, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "HourIn", "כניסה", 60, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "HourOut", "יציאה", 60, "Arial", 8, "", true);
        }
    }
}
