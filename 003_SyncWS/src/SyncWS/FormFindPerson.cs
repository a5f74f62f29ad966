/*
 * Load runs the TextChanged handler once, so the list is filled before anything is typed. Every
 * keystroke then queries Workers again and reapplies the column headers and widths.
 */
using System;
using System.Windows.Forms;
using SlimGrid;

namespace SyncWS
{
    /// <summary>
    /// The employee index: the Workers whose number or name holds the text typed.
    /// </summary>
    public partial class FormFindPerson : Form
    {
        public FormFindPerson()
        {
            InitializeComponent();
        }

        private void FormFindPerson_Load(object sender, EventArgs e)
        {
            // With an empty box the pattern is "%%", which matches every non-null value, so the
            // full list shows.
            textBoxFind_TextChanged(sender, e);
        }

        private void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            string Sql = "select WorkerNum,Name,Family,WorkerID,StatusCode from Workers where WorkerNum like @Find or Name like @Find or Family like @Find order by WorkerNum";
            // The text is passed as a parameter inside % marks, so any % or _ the user types also
            // acts as a LIKE wildcard.
            dataGridView1.DataSource = new ClassDbGetSet().GetTable(Sql, "@Find", "%" + textBoxFind.Text + "%");
            // Column setup runs after every DataSource change, because binding a new table can
            // rebuild the grid's columns.
            ClassGrids CG = new ClassGrids("he", ClassPubVars.CompName, null, "Text");
            CG.UpColInGrid(dataGridView1, "WorkerNum", "מספר עובד", 60, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "Name", "שם", 100, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "Family", "משפחה", 100, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "WorkerID", "ת.ז.", 90, "Arial", 8, "", true);
            CG.UpColInGrid(dataGridView1, "StatusCode", "סטטוס", 50, "Arial", 8, "", true);
        }
    }
}
